// Stand-in for Zaldaro.Analysis.Messages.Map: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Analysis.Messages.Map
{
    internal static class NamespaceMarker
    {
    }
}
