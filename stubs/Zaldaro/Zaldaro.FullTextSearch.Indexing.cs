// Stand-in for Zaldaro.FullTextSearch.Indexing: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.FullTextSearch.Indexing
{
    internal static class NamespaceMarker
    {
    }
}
