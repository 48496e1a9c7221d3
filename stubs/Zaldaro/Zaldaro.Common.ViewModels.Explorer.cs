// Stand-in for Zaldaro.Common.ViewModels.Explorer: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Common.ViewModels.Explorer
{
    internal static class NamespaceMarker
    {
    }
}
