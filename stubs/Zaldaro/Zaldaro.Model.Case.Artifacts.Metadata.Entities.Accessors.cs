// Stand-in for the metadata entity accessors (only aliased as MHGEntAccessors): only the members the program uses.
namespace Zaldaro.Model.Case.Artifacts.Metadata.Entities.Accessors
{
    internal static class NamespaceMarker { }
}
