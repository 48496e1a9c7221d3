// Stand-in for Zaldaro.Ief.Examine.Filters: src/ imports this namespace but uses none of its types.
namespace Zaldaro.Ief.Examine.Filters
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
