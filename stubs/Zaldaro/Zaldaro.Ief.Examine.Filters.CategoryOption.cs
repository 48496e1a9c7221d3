// Stand-in for Zaldaro.Ief.Examine.Filters.CategoryOption: src/ imports this namespace but uses none of its types.
namespace Zaldaro.Ief.Examine.Filters.CategoryOption
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
