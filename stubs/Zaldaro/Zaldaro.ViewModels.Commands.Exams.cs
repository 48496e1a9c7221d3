// Stand-in for Zaldaro.ViewModels.Commands.Exams: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.Commands.Exams
{
    internal static class NamespaceMarker
    {
    }
}
