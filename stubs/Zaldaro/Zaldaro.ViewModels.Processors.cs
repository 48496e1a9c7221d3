// Stand-in for Zaldaro.ViewModels.Processors: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.Processors
{
    internal static class NamespaceMarker
    {
    }
}
