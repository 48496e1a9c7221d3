// Stand-in for the tag data providers: only the members the program uses.
namespace Zaldaro.Analysis.DataProviders.Tags
{
    public interface ITagsProvider { }
    public class TagsProvider : ITagsProvider, Zaldaro.Messaging.IMessageBusClient { public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { } public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { } }
    public interface ITagsDataFetcher { }
    public class TagsDataFetcher : ITagsDataFetcher { }
    public class TagsMessageBusClient : Zaldaro.Messaging.IMessageBusClient { public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { } public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { } }
}
