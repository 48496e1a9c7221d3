// Stand-in for Zaldaro.ViewModels.Widgets.BreadcrumbBar: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.Widgets.BreadcrumbBar
{
    internal static class NamespaceMarker
    {
    }
}
