// Stand-in for Zaldaro.ViewModels.Dashboard.Export: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.Dashboard.Export
{
    internal static class NamespaceMarker
    {
    }
}
