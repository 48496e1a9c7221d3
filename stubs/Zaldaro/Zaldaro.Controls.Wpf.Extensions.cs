// Stand-in for Zaldaro.Controls.Wpf.Extensions: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Controls.Wpf.Extensions
{
    internal static class NamespaceMarker
    {
    }
}
