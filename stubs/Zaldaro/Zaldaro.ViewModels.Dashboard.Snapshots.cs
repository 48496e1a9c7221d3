// Stand-in for Zaldaro.ViewModels.Dashboard.Snapshots: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.Dashboard.Snapshots
{
    internal static class NamespaceMarker
    {
    }
}
