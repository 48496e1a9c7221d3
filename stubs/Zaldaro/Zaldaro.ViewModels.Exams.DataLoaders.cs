// Stand-in for Zaldaro.ViewModels.Exams.DataLoaders: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.Exams.DataLoaders
{
    internal static class NamespaceMarker
    {
    }
}
