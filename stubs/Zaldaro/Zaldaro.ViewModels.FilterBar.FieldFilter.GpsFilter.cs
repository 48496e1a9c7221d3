// Stand-in for Zaldaro.ViewModels.FilterBar.FieldFilter.GpsFilter: src/ imports this namespace but uses none of its types.
namespace Zaldaro.ViewModels.FilterBar.FieldFilter.GpsFilter
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
