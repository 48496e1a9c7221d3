// Stand-in for Zaldaro.Utilities.Locator: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Utilities.Locator
{
    internal static class NamespaceMarker
    {
    }
}
