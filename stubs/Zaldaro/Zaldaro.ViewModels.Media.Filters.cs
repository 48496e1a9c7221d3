// Stand-in for Zaldaro.ViewModels.Media.Filters: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.Media.Filters
{
    internal static class NamespaceMarker
    {
    }
}
