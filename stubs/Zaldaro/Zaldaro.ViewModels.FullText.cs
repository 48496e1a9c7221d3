// Stand-in for Zaldaro.ViewModels.FullText: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.FullText
{
    internal static class NamespaceMarker
    {
    }
}
