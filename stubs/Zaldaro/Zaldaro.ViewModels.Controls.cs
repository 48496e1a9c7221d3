// Stand-in for Zaldaro.ViewModels.Controls: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.Controls
{
    internal static class NamespaceMarker
    {
    }
}
