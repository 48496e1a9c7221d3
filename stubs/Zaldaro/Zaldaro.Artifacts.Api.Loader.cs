// Stand-in for Zaldaro.Artifacts.Api.Loader: the artifact definitions loader and the artifact groups.
namespace Zaldaro.Artifacts.Api.Loader
{
    public interface IArtifactGroupMap
    {
        System.Collections.Generic.IReadOnlyCollection<global::Zaldaro.Artifacts.Api.Metadata.IArtifactGroup> SaveableArtifactGroups { get; }
        global::Zaldaro.Artifacts.Api.Metadata.IArtifactGroup GetArtifactGroupForName(System.Guid id);
        System.Guid AllEvidenceGroupId { get; }
        System.Collections.Generic.IDictionary<Zaldaro.Artifacts.Api.Metadata.IArtifactGroup, string> ZippedAttachmentGroups { get; }
    }

    public interface IDynamicArtifactLoader
    {
        event System.Action ArtifactsReloaded;
        IArtifactLoader Loader { get; }
        System.Threading.Tasks.Task ReloadArtifacts(string artifactsPath, string customArtifactsPath, bool force);
        void NotifyListeners();
    }

    public interface IArtifactLoader : Zaldaro.Artifacts.Api.Loader.Helpers.IFullArtifactLoader
    {
        System.Collections.Generic.IEnumerable<global::Zaldaro.Artifacts.Api.Analyzers.IAnalyzer> AllAnalyzers { get; }
        System.Collections.Generic.IEnumerable<IArtifactDefinition> AllArtifacts { get; }
    }

    public interface IArtifactDefinition
    {
        IArtifactDescriptor Descriptor { get; }
    }

    public interface IArtifactDescriptor
    {
        global::Zaldaro.Artifacts.Api.Metadata.Ids.ArtifactDescriptorId ArtifactDescriptorId { get; }
    }

    public interface IArtifactApplications
    {
    }

    public class MutableArtifactInformation<T>
    {
        public MutableArtifactInformation(System.Func<T> read) { }
    }
}
