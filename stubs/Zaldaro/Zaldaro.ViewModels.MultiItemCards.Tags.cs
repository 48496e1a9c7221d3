// Stand-in for Zaldaro.ViewModels.MultiItemCards.Tags: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.MultiItemCards.Tags
{
    public interface ITagCommandFactory
    {
    }

    public class TagCardFactory : Zaldaro.ViewModels.MultiItemCards.ITagCardFactory
    {
    }

    public class TagCommandFactory : Zaldaro.ViewModels.MultiItemCards.Tags.ITagCommandFactory
    {
    }
}
