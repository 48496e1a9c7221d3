// Stand-in for Zaldaro.DocumentConversion: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.DocumentConversion
{
    internal static class NamespaceMarker
    {
    }
}
