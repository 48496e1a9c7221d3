// Stand-in for Zaldaro.ViewModels.Explorers.RegistryViewer: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.Explorers.RegistryViewer
{
    internal static class NamespaceMarker
    {
    }
}
