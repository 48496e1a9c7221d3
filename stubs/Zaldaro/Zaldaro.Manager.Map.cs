// Stand-in for Zaldaro.Manager.Map: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Manager.Map
{
    internal static class NamespaceMarker
    {
    }
}
