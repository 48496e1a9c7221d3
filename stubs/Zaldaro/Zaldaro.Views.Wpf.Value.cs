// Stand-in for Zaldaro.Views.Wpf.Value: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Views.Wpf.Value
{
    internal static class NamespaceMarker
    {
    }
}
