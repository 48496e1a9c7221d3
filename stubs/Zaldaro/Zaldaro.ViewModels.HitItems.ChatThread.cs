// Stand-in for Zaldaro.ViewModels.HitItems.ChatThread: the chat thread hit items.
namespace Zaldaro.ViewModels.HitItems.ChatThread
{
    public interface IChatThreadViewModel
    {
    }
}
namespace Zaldaro.ViewModels.HitItems.ChatThread
{
    public interface IFilterOnConversationCommandFactory { }
    public class FilterOnConversationCommandFactory : IFilterOnConversationCommandFactory { }

    public class ChatThreadCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.ChatThread.IChatThreadViewModel>
    {
    }

    public class ChatThreadDetailCardFactory : Zaldaro.ViewModels.Cards.Factories.ICardFactory<Zaldaro.ViewModels.HitItems.ChatThread.IChatThreadViewModel>
    {
    }
}
