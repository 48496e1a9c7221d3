// Stand-in for Zaldaro.ViewModels.HitViews.Footer: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.HitViews.Footer
{
    public class ConversationHitViewModelFactory : Zaldaro.ViewModels.HitItems.IVirtualItemFactory<Zaldaro.ViewModels.HitItems.ChatThread.IChatThreadViewModel>
    {
    }

    public interface IPinFactory<T>
    {
    }
}
