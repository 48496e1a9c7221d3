// Stand-in for Zaldaro.ViewModels.Dashboard.Widgets.Profiles: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.Dashboard.Widgets.Profiles
{
    internal static class NamespaceMarker
    {
    }
}
