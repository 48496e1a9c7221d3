// Stand-in for Zaldaro.Analysis.Data.DataSets: the cache invalidator and its sources.
namespace Zaldaro.Analysis.Data.DataSets
{
    public interface IFilterCacheInvalidationSource
    {
    }

    public interface ICacheInvalidator
    {
        void Register(IFilterCacheInvalidationSource source);
    }
}
namespace Zaldaro.Analysis.Data.DataSets
{
    public interface IContextUpdater { }
    public interface IArtifactContextUpdater : IContextUpdater { }
    public interface ISelectedHitTracker { }

    public class CacheInvalidator : ICacheInvalidator
    {
        public void Register(global::Zaldaro.Analysis.Data.DataSets.IFilterCacheInvalidationSource source) { }
    }

    public class CaseDataContextFactory : ICaseDataContextFactory
    {
    }

    public class DataContextOptimizer : IHitDataContextOptimizer
    {
    }

    public class DataContextTranslator : global::Zaldaro.Utilities.Translation.ITranslator<global::Zaldaro.Axiom.Model.Case.Api.Hits.Context.IHitDataContext, global::Zaldaro.Data.IHitDataContext>
    {
    }

    public class DateFormatChangedCacheInvalidatorSource : global::Zaldaro.Messaging.IMessageBusClient, ICacheInvalidationSource
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class HitDataSetFetcher : IHitDataSetFetcher
    {
    }

    public class HitDataSetManager : IHitDataSetManager
    {
    }

    public class HitDataSetPeeker : IHitDataSetPeeker
    {
    }

    public class HitDataSetProvider : IHitDataSetProvider, IReadOnlyHitDataSetProvider
    {
    }

    public class HitsDataFetcher : IHitDataFetcher
    {
    }

    public interface ICacheInvalidationSource
    {
    }

    public interface ICaseDataContextFactory
    {
    }
    public interface IHitDataContextOptimizer
    {
    }

    public interface IHitDataFetcher
    {
    }

    public interface IHitDataSet
    {
    }

    public interface IHitDataSetFetcher
    {
    }

    public interface IHitDataSetManager
    {
    }

    public interface IHitDataSetPeeker
    {
    }

    public interface IHitDataSetProvider
    {
    }

    public interface IMutableHitDataSetCache
    {
    }

    public interface IReadOnlyHitDataSetProvider
    {
    }

    public class MediaCategoryChangedCacheInvalidatorSource : global::Zaldaro.Messaging.IMessageBusClient, ICacheInvalidationSource
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class NewScanAddedInvalidatorSource : global::Zaldaro.Messaging.IMessageBusClient, ICacheInvalidationSource
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class SimpleHitDataSetCache : IMutableHitDataSetCache
    {
    }

    public class SnippetCreatedCacheInvalidatorSource : global::Zaldaro.Messaging.IMessageBusClient, ICacheInvalidationSource
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class TagChangedCacheInvalidatorSource : global::Zaldaro.Messaging.IMessageBusClient, ICacheInvalidationSource
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public interface IDataLocalizer
    {
    }

    public interface IExportDataLocalizer
    {
    }

    public interface IReadOnlyTimelineDataSetProvider
    {
    }

    public interface ITimelineDataSet
    {
    }

    public interface ITimelineDataSetProvider
    {
    }

    public class TimelineDataSetProvider : Zaldaro.Analysis.Data.DataSets.ITimelineDataSetProvider, Zaldaro.Analysis.Data.DataSets.IReadOnlyTimelineDataSetProvider
    {
    }
}
