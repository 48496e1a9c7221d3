// Stand-in for Zaldaro.Artifacts.Api.Metadata.Ids: the artifact descriptor ids.
namespace Zaldaro.Artifacts.Api.Metadata.Ids
{
    public struct ArtifactDescriptorId
    {
        private ArtifactDescriptorId(System.Guid value) => Value = value;
        public System.Guid Value { get; }
        public static ArtifactDescriptorId FromGuid(System.Guid value) => new ArtifactDescriptorId(value);
    }
}
