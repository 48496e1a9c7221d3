// Stand-in for Zaldaro.Analysis.DataProviders.Artifacts (the artifact data providers: hit providers, cache invalidation sources and reload requests): only the members src/ uses.
namespace Zaldaro.Analysis.DataProviders.Artifacts
{
    public class ExaminerDefinedArtifactDeletedCacheInvalidatorSource : global::Zaldaro.Messaging.IMessageBusClient, global::Zaldaro.Analysis.Data.DataSets.ICacheInvalidationSource
    {
        public event System.EventHandler Invalidate;
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public interface IMultiArtifactFragmentMapProvider
    {
    }

    public interface ITopArtifactCategoriesProvider
    {
    }

    public interface IVirtualArtifactDataFetcher
    {
    }

    public class MultiArtifactFragmentMapProvider : IMultiArtifactFragmentMapProvider
    {
    }

    public class TopArtifactCategoriesProvider : ITopArtifactCategoriesProvider, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class VirtualArtifactDataFetcher : IVirtualArtifactDataFetcher, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class ArtifactDataFetcher : Zaldaro.Analysis.DataProviders.Artifacts.IArtifactDataFetcher
    {
    }

    public class ArtifactDataLocalizer : Zaldaro.Analysis.DataProviders.Artifacts.IArtifactDataLocalizer, Zaldaro.Analysis.Data.DataSets.IExportDataLocalizer, Zaldaro.Analysis.Data.DataSets.IDataLocalizer
    {
    }

    public interface IArtifactDataFetcher
    {
    }

    public interface IArtifactDataLocalizer
    {
    }

    public interface IArtifactHitsExplorerCompleteArtifactVersionProvider
    {
    }

    /// <summary>The complete artifact versions that the artifact hits explorer, the artifact type list and the chat threading explorer share.</summary>
    public class ArtifactHitsExplorerCompleteArtifactVersionProvider : IArtifactHitsExplorerCompleteArtifactVersionProvider
    {
    }

    public class RequestArtifactsReloadEventArgs : System.EventArgs
    {
        public RequestArtifactsReloadEventArgs(string path, string artifactId)
        {
            Path = path;
        }

        public string Path { get; }
    }
}
