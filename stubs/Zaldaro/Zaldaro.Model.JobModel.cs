// Stand-in for Zaldaro.Model.JobModel: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Model.JobModel
{
    internal static class NamespaceMarker
    {
    }
}
