// Stand-in for Zaldaro.ViewModels.Copilot.Widget: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.Copilot.Widget
{
    internal static class NamespaceMarker
    {
    }
}
