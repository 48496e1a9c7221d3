// Stand-in for the view model helpers: only the members the program uses.
namespace Zaldaro.ViewModels.Helpers
{
    public interface IArtifactPictureFactory { }
    public class ArtifactPictureFactory : IArtifactPictureFactory { }
}
namespace Zaldaro.ViewModels.Helpers
{
    public interface IFindSimilarExternalFileUtil { }
    public class FindSimilarExternalFileUtil : IFindSimilarExternalFileUtil { }

    public class ArtifactGroupMap : Zaldaro.Artifacts.Api.Loader.IArtifactGroupMap
    {
        public System.Collections.Generic.IReadOnlyCollection<global::Zaldaro.Artifacts.Api.Metadata.IArtifactGroup> SaveableArtifactGroups { get; set; }
        public global::Zaldaro.Artifacts.Api.Metadata.IArtifactGroup GetArtifactGroupForName(System.Guid id) => default;
        public System.Guid AllEvidenceGroupId { get; set; }
        public System.Collections.Generic.IDictionary<Zaldaro.Artifacts.Api.Metadata.IArtifactGroup, string> ZippedAttachmentGroups { get; set; }
    }
}
namespace Zaldaro.ViewModels.Helpers
{
    public interface IAttachmentStreamHelper { }
}
