// Stand-in for Zaldaro.ControlHelpers: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ControlHelpers
{
    internal static class NamespaceMarker
    {
    }
}
