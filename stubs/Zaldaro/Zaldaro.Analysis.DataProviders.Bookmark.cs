// Stand-in for Zaldaro.Analysis.DataProviders.Bookmark: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Analysis.DataProviders.Bookmark
{
    internal static class NamespaceMarker
    {
    }
}
