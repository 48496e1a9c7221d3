// Stand-in for Zaldaro.ViewModels.TimelineExplorerMVVM.BaseClasses.Helpers: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.TimelineExplorerMVVM.BaseClasses.Helpers
{
    internal static class NamespaceMarker
    {
    }
}
