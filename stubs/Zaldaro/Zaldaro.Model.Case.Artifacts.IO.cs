// Stand-in for Zaldaro.Model.Case.Artifacts.IO: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Model.Case.Artifacts.IO
{
    internal static class NamespaceMarker
    {
    }
}
