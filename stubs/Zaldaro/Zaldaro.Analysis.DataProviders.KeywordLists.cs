// Stand-in for the keyword list data providers: only the members the program uses.
namespace Zaldaro.Analysis.DataProviders.KeywordLists
{
    public interface IKeywordListsDataFetcher { }
    public class KeywordListsDataFetcher : IKeywordListsDataFetcher { }
    public interface IKeywordListsDataProvider { }
    public class KeywordListMessageBusClient : IKeywordListsDataProvider, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
    public interface IKeywordListService { }
    public class KeywordListService : IKeywordListService { }
}
