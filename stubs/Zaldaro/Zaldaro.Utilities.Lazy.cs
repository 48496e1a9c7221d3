// Stand-in for Zaldaro.Utilities.Lazy: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Utilities.Lazy
{
    internal static class NamespaceMarker
    {
    }
}
