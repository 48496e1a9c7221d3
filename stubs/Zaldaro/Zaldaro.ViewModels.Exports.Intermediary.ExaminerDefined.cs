// Stand-in for Zaldaro.ViewModels.Exports.Intermediary.ExaminerDefined: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.ViewModels.Exports.Intermediary.ExaminerDefined
{
    internal static class NamespaceMarker
    {
    }
}
