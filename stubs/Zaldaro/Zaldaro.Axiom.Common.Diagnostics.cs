// Stand-in for Zaldaro.Axiom.Common.Diagnostics: src/ imports this namespace but uses none of its types.
namespace Zaldaro.Axiom.Common.Diagnostics
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
