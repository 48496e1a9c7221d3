// Stand-in for Zaldaro.Media.Builder.Data: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Media.Builder.Data
{
    internal static class NamespaceMarker
    {
    }
}
