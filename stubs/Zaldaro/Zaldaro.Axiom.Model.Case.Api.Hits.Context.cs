// Stand-in for Zaldaro.Axiom.Model.Case.Api.Hits.Context (the hit data contexts and the cache invalidation sources of the case model): only the members src/ uses.
namespace Zaldaro.Axiom.Model.Case.Api.Hits.Context
{
    public class CaseMergedCacheInvalidatorSource : global::Zaldaro.Messaging.IMessageBusClient, global::Zaldaro.Analysis.Data.DataSets.ICacheInvalidationSource
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class CaseOpenedCacheInvalidatorSource : global::Zaldaro.Messaging.IMessageBusClient, global::Zaldaro.Analysis.Data.DataSets.ICacheInvalidationSource
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class CaseRefreshedCacheInvalidatorSource : global::Zaldaro.Messaging.IMessageBusClient, global::Zaldaro.Analysis.Data.DataSets.ICacheInvalidationSource
    {
        public event System.EventHandler Invalidate;
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public interface ILayeredContext
    {
    }

    public class LayeredContext : ILayeredContext
    {
    }

    public class SelectedHitTracker : global::Zaldaro.Analysis.Data.DataSets.ISelectedHitTracker
    {
    }

    public interface IHitDataContext
    {
    }
}
