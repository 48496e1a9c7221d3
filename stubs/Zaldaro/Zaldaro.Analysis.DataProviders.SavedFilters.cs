// Stand-in for Zaldaro.Analysis.DataProviders.SavedFilters: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Analysis.DataProviders.SavedFilters
{
    internal static class NamespaceMarker
    {
    }
}
