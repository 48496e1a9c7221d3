// Stand-in for Zaldaro.Model.Case.Keywords.FullText: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Model.Case.Keywords.FullText
{
    internal static class NamespaceMarker
    {
    }
}
