// Stand-in for the case manager library: only the members the program uses.
namespace Zaldaro.Manager
{
    public interface ICaseQuerier
    {
        Zaldaro.Analysis.DataProviders.Cases.ICaseContext CaseContext { get; }
        /// <summary>Runs the query on the case manager; a failed query gives a result that is not Completed.</summary>
        System.Threading.Tasks.Task<IContextResult<T>> TryQuery<T>(System.Func<ICaseManager, Zaldaro.Threading.Tasks.ICancellationToken, T> query);
    }

    public interface IContextResult<T>
    {
        bool Completed { get; }
        T Value { get; }
    }

    public interface ICaseManager
    {
        IScanManager Scan { get; }
    }

    public interface IScanManager
    {
        System.Collections.Generic.IEnumerable<Zaldaro.Axiom.Model.Case.Api.Scan.IScan> GetScansForCase(Zaldaro.Analysis.DataProviders.Cases.CaseInfo caseInfo);
    }

    public interface ICaseQuerierTryMethodExceptionReporter
    {
        void ReportException(System.Exception exception);
    }

    public class DatabaseDiskImageMalformedEventArgs : System.EventArgs
    {
    }
    public interface IReprocessIndexManager { }
}
namespace Zaldaro.Manager
{
    public interface ITagManagerCache { }
    public class TagManagerCache : ITagManagerCache { }

    public class AllLayerManager : ILayerManager
    {
    }

    public class AnalyzerFactory : IAnalyzerFactory
    {
    }

    public class ArtifactNavigationLayerManager : ILayerManager
    {
    }

    public class CacheEnabledManager : ICacheEnabledManager
    {
    }

    public class ContextResultFactory : IContextResultFactory
    {
    }

    public class FilterLayerManager : ILayerManager
    {
    }

    public interface IAnalyzerFactory
    {
    }

    public interface ICacheEnabledManager
    {
    }

    public interface IContextResultFactory
    {
    }

    public interface IHitManager
    {
    }

    public interface ILayerManager
    {
    }

    public interface ILayerManagerCache<TContext, TDataSet>
    {
    }

    public interface IManagerCacheInvalidator
    {
        void ResetCaches();
    }

    public interface IManagerProviderFactory
    {
    }

    public class LayerManagerCache : global::Zaldaro.Manager.ILayerManagerCache<global::Zaldaro.Axiom.Model.Case.Api.Hits.Context.IHitDataContext, global::Zaldaro.Analysis.Data.DataSets.IHitDataSet>, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class ManagerCacheInvalidator : Manager.IManagerCacheInvalidator
    {
        public void ResetCaches() { }
    }

    public class ManagerProviderFactory : IManagerProviderFactory
    {
    }

    public class ReprocessIndexManager : IReprocessIndexManager
    {
    }

    public class RouteLayerManager : ILayerManager
    {
    }

    public interface IFileSystemDataLocalizer : Zaldaro.Analysis.Data.DataSets.IDataLocalizer
    {
    }

    public class CaseQuerier : ICaseQuerier
    {
        public Zaldaro.Analysis.DataProviders.Cases.ICaseContext CaseContext { get; set; }
        public CaseQuerier(IContextResultFactory contextResultFactory) { }
        public ICaseQuerierTryMethodExceptionReporter TryMethodExceptionReporter { get; set; }

        /// <summary>
        /// Always a finished task. There is no case manager here to run the query on, so the result is not Completed, and
        /// the reason (no case open, or no case manager) goes to the reporter.
        /// </summary>
        public System.Threading.Tasks.Task<global::Zaldaro.Manager.IContextResult<T>> TryQuery<T>(System.Func<global::Zaldaro.Manager.ICaseManager, Zaldaro.Threading.Tasks.ICancellationToken, T> query)
        {
            TryMethodExceptionReporter?.ReportException(CaseContext == null
                ? (System.Exception)new System.InvalidOperationException("No case is open.")
                : new System.NotSupportedException("There is no case manager here to run the query on."));
            return System.Threading.Tasks.Task.FromResult<global::Zaldaro.Manager.IContextResult<T>>(new ContextResult<T>());
        }

        private sealed class ContextResult<T> : global::Zaldaro.Manager.IContextResult<T>
        {
            public bool Completed => false;
            public T Value => default(T);
        }
    }
}
