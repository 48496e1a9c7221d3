// Stand-in for Zaldaro.DocumentConversion.DtSearch: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.DocumentConversion.DtSearch
{
    internal static class NamespaceMarker
    {
    }
}
