// Stand-in for Zaldaro.ViewModels.Options.Artifacts: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.Options.Artifacts
{
    internal static class NamespaceMarker
    {
    }
}
