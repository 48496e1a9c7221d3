// Stand-in for Zaldaro.ViewModels.TimelineExplorerMVVM.Factories: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.TimelineExplorerMVVM.Factories
{
    internal static class NamespaceMarker
    {
    }
}
