// Stand-in for Zaldaro.ViewModels.ViewContext: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.ViewContext
{
    internal static class NamespaceMarker
    {
    }
}
