// Stand-in for the case model's hits: only the members the program uses.
namespace Zaldaro.Axiom.Model.Case.Api.Hits
{
    public interface IScanArtifactHitFactory { }
    public class ScanArtifactHitFactory : IScanArtifactHitFactory { }

    public interface IScanArtifactRecord
    {
    }

    public static class FileSystemHitFragmentType
    {
        public const string LOGICAL_FILE_SIZE = "LOGICAL_FILE_SIZE";
    }
}
