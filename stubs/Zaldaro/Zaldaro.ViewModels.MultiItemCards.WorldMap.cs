// Stand-in for Zaldaro.ViewModels.MultiItemCards.WorldMap: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.MultiItemCards.WorldMap
{
    internal static class NamespaceMarker
    {
    }
}
