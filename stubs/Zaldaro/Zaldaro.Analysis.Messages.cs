// Stand-in for the analysis message types (OsloModule only imports the namespace): only the members the program uses.
namespace Zaldaro.Analysis.Messages
{
    internal static class NamespaceMarker { }
}
