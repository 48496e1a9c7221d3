// Stand-in for Zaldaro.ViewModels.ExportV2: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.ExportV2
{
    internal static class NamespaceMarker
    {
    }
}
