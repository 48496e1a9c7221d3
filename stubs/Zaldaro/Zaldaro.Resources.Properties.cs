// Stand-in for Zaldaro.Resources.Properties: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Resources.Properties
{
    internal static class NamespaceMarker
    {
    }
}
