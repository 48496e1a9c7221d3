// Stand-in for Zaldaro.ViewModels.NavigationItems.ExaminerDefined: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.NavigationItems.ExaminerDefined
{
    internal static class NamespaceMarker
    {
    }
}
