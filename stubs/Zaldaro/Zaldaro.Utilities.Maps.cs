// Stand-in for Zaldaro.Utilities.Maps: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Utilities.Maps
{
    internal static class NamespaceMarker
    {
    }
}
