// Stand-in for the artifact metadata API: an artifact group and its description.
namespace Zaldaro.Artifacts.Api.Metadata
{
    public interface IArtifactGroup
    {
        IArtifactGroupDescription Description { get; }
    }

    public interface IArtifactGroupDescription
    {
        string FriendlyValue { get; }
    }

    public interface IMetadataService
    {
    }

    public class MetadataService : IMetadataService
    {
    }
}
