// Stand-in for Zaldaro.Import.Case: src/ imports this namespace but uses none of its types.
namespace Zaldaro.Import.Case
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
