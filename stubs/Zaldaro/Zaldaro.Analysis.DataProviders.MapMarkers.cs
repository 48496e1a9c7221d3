// Stand-in for Zaldaro.Analysis.DataProviders.MapMarkers: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Analysis.DataProviders.MapMarkers
{
    internal static class NamespaceMarker
    {
    }
}
