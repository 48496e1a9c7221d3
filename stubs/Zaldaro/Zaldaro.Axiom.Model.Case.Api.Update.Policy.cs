// Stand-in for Zaldaro.Axiom.Model.Case.Api.Update.Policy: src/ imports this namespace but uses none of its types.
namespace Zaldaro.Axiom.Model.Case.Api.Update.Policy
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
