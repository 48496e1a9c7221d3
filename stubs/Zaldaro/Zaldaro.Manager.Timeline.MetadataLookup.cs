// Stand-in for Zaldaro.Manager.Timeline.MetadataLookup: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Manager.Timeline.MetadataLookup
{
    internal static class NamespaceMarker
    {
    }
}
