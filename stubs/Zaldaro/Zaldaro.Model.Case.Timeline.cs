// Stand-in for Zaldaro.Model.Case.Timeline: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Model.Case.Timeline
{
    internal static class NamespaceMarker
    {
    }
}
