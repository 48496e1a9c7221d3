// Stand-in for Zaldaro.Manager.SavedFilters: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Manager.SavedFilters
{
    internal static class NamespaceMarker
    {
    }
}
