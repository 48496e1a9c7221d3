// Stand-in for Zaldaro.Axiom.Common.Querier.Source: src/ imports this namespace but uses none of its types.
namespace Zaldaro.Axiom.Common.Querier.Source
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
