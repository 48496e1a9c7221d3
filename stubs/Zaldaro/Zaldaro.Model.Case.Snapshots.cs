// Stand-in for Zaldaro.Model.Case.Snapshots: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Model.Case.Snapshots
{
    internal static class NamespaceMarker
    {
    }
}
