// Stand-in for Zaldaro.Jobs.DataAnalysis.Cases: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Jobs.DataAnalysis.Cases
{
    internal static class NamespaceMarker
    {
    }
}
