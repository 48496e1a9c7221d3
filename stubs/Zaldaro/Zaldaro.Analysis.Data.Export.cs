// Stand-in for the export data lookups: only the members the program uses.
namespace Zaldaro.Analysis.Data.Export
{
    public interface IArtifactTypesLookup { }
    public class ArtifactTypesLookup : IArtifactTypesLookup { }
}
