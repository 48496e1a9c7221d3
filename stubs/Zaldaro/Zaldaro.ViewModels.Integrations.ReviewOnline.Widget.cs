// Stand-in for Zaldaro.ViewModels.Integrations.ReviewOnline.Widget: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.Integrations.ReviewOnline.Widget
{
    internal static class NamespaceMarker
    {
    }
}
