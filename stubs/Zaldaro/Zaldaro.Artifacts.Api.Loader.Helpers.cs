// Stand-in for Zaldaro.Artifacts.Api.Loader.Helpers: helpers over loaded artifacts; no icons are shipped, so none is found.
namespace Zaldaro.Artifacts.Api.Loader.Helpers
{
    public static class ArtifactIconHelpers
    {
        public static System.Drawing.Image GetIcon(global::Zaldaro.Artifacts.Api.Analyzers.IAnalyzer analyzer) => null;
        public static System.Drawing.Image GetIcon(global::Zaldaro.Artifacts.Api.Loader.IArtifactDefinition artifact) => null;
    }

    public interface ILocalizableValueProvider
    {
    }

    public class ArtifactGroupHelpers : Zaldaro.Artifacts.Api.Loader.Helpers.IArtifactGroupHelpers
    {
    }

    public class DynamicArtifactLoaderMessageBusClient : Zaldaro.Artifacts.Api.Loader.IDynamicArtifactLoader, Zaldaro.Messaging.IMessageBusClient
    {
        public event System.Action ArtifactsReloaded;
        public Zaldaro.Artifacts.Api.Loader.IArtifactLoader Loader { get; set; } = new FullArtifactLoader();
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public System.Threading.Tasks.Task ReloadArtifacts() => System.Threading.Tasks.Task.CompletedTask;
        /// <summary>No artifact definitions ship with the stand-in: the loader stays as it is.</summary>
        public System.Threading.Tasks.Task ReloadArtifacts(string artifactsPath, string customArtifactsPath, bool force) => System.Threading.Tasks.Task.CompletedTask;
        public void NotifyListeners() => ArtifactsReloaded?.Invoke();
    }

    public interface IArtifactGroupHelpers
    {
    }

    public interface IFullArtifactLoader
    {
    }

    public class LocalizableValueProvider : ILocalizableValueProvider
    {
        public LocalizableValueProvider(System.Resources.ResourceManager resourceManager) => ResourceManager = resourceManager;
        public System.Resources.ResourceManager ResourceManager { get; }
    }

    /// <summary>The loader that DynamicArtifactLoaderMessageBusClient hands out as its Loader.</summary>
    public class FullArtifactLoader : Zaldaro.Artifacts.Api.Loader.IArtifactLoader
    {
        public System.Collections.Generic.IEnumerable<global::Zaldaro.Artifacts.Api.Analyzers.IAnalyzer> AllAnalyzers { get; } = new global::Zaldaro.Artifacts.Api.Analyzers.IAnalyzer[0];
        public System.Collections.Generic.IEnumerable<Zaldaro.Artifacts.Api.Loader.IArtifactDefinition> AllArtifacts { get; } = new Zaldaro.Artifacts.Api.Loader.IArtifactDefinition[0];
    }
}
