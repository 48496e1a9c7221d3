// Stand-in for Zaldaro.Analysis.DataProviders.MergeCase (the merge-case data fetchers): only the members src/ uses.
namespace Zaldaro.Analysis.DataProviders.MergeCase
{
    public interface IMergeSourceDataExtractor
    {
    }

    public interface IMergeSourceDataFetcher
    {
    }

    public class MergeCaseDataFetcher : IMergeSourceDataFetcher
    {
    }

    public class MergeCaseMessageBusClient : global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class MergeMetadataFetcher : IMergeSourceDataFetcher
    {
    }

    public class MergeSourceDataExtractor : IMergeSourceDataExtractor
    {
    }
}
