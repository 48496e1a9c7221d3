// Stand-in for Zaldaro.Analysis.DataProviders.Model: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Analysis.DataProviders.Model
{
    internal static class NamespaceMarker
    {
    }
}
