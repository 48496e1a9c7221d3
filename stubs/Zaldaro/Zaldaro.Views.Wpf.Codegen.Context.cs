// Stand-in for Zaldaro.Views.Wpf.Codegen.Context: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Views.Wpf.Codegen.Context
{
    internal static class NamespaceMarker
    {
    }
}
