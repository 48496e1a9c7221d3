// Stand-in for Zaldaro.FullTextSearch.Core: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.FullTextSearch.Core
{
    internal static class NamespaceMarker
    {
    }
}
