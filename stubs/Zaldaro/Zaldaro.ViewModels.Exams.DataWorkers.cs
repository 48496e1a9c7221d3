// Stand-in for Zaldaro.ViewModels.Exams.DataWorkers: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.Exams.DataWorkers
{
    internal static class NamespaceMarker
    {
    }
}
