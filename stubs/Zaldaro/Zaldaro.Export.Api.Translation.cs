// Stand-in for Zaldaro.Export.Api.Translation: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Export.Api.Translation
{
    internal static class NamespaceMarker
    {
    }
}
