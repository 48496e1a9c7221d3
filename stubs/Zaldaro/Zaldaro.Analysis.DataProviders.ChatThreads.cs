// Stand-in for Zaldaro.Analysis.DataProviders.ChatThreads: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Analysis.DataProviders.ChatThreads
{
    public class ChatMessageFactory : Zaldaro.Analysis.DataProviders.ChatThreads.IChatMessageFactory
    {
    }

    public class ChatThreadFileNameGenerator : Zaldaro.Analysis.DataProviders.ChatThreads.IFileNameGenerator<Zaldaro.Analysis.DataProviders.ChatThreads.IChatThread>
    {
    }

    public class ChatThreadHtmlBuilder : Zaldaro.Analysis.DataProviders.ChatThreads.IChatThreadHtmlBuilder
    {
    }

    public class ChatThreadHtmlCacheProvider : Zaldaro.Analysis.DataProviders.ChatThreads.IChatThreadHtmlCacheProvider
    {
    }

    public class ChatThreadStyler : Zaldaro.Analysis.DataProviders.ChatThreads.IChatThreadStyler
    {
    }

    public class ChatThreadsDataFetcher : Zaldaro.Analysis.DataProviders.ChatThreads.IChatThreadsDataFetcher
    {
    }

    public class ChatThreadsLoader : Zaldaro.Analysis.DataProviders.ChatThreads.IChatThreadsLoader, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class ChatThreadsMessageBusClient : Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class ChatThreadsProvider : Zaldaro.Analysis.DataProviders.ChatThreads.IChatThreadsProvider, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class ConversationMessagesTracker : Zaldaro.Analysis.DataProviders.ChatThreads.IConversationMessagesTracker
    {
    }

    public class ExportChatThreadPinFactory : Zaldaro.ViewModels.HitViews.Footer.IPinFactory<Zaldaro.ViewModels.HitItems.ChatThread.IChatThreadViewModel>
    {
        public ExportChatThreadPinFactory(System.Windows.Input.ICommand command) { }
    }

    public interface IChatMessageFactory
    {
    }

    public interface IChatThread
    {
    }

    public interface IChatThreadHtmlBuilder
    {
    }

    public interface IChatThreadHtmlCacheProvider
    {
    }

    public interface IChatThreadStyler
    {
    }

    public interface IChatThreadsDataFetcher
    {
    }

    public interface IChatThreadsLoader
    {
    }

    public interface IChatThreadsProvider
    {
    }

    public interface IConversationMessagesTracker
    {
    }

    public interface IFileNameGenerator<T>
    {
    }
}
