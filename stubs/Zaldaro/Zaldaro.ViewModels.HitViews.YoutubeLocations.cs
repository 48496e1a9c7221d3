// Stand-in for Zaldaro.ViewModels.HitViews.YoutubeLocations: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.HitViews.YoutubeLocations
{
    internal static class NamespaceMarker
    {
    }
}
