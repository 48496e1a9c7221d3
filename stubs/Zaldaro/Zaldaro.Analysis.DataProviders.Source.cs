// Stand-in for the source data providers: only the members the program uses.
namespace Zaldaro.Analysis.DataProviders.Source
{
    public interface ILocateMissingSourcesService { }

    public interface ISourceEvidenceKeywordListMatchCountsProvider
    {
    }

    public interface ISourceEvidenceTagCountsProvider
    {
    }

    public class SourceDetailsMessageBusClient : global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class SourceEvidenceKeywordListMatchCountsProvider : ISourceEvidenceKeywordListMatchCountsProvider, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class SourceEvidenceTagCountsProvider : ISourceEvidenceTagCountsProvider
    {
    }
}
