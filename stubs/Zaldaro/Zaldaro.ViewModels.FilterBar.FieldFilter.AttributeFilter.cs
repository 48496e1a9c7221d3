// Stand-in for Zaldaro.ViewModels.FilterBar.FieldFilter.AttributeFilter: src/ imports this namespace but uses none of its types.
namespace Zaldaro.ViewModels.FilterBar.FieldFilter.AttributeFilter
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
