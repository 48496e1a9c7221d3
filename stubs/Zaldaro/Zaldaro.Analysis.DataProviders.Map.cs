// Stand-in for Zaldaro.Analysis.DataProviders.Map: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Analysis.DataProviders.Map
{
    internal static class NamespaceMarker
    {
    }
}
