// Stand-in for Zaldaro.Examine.Behaviours: src/ imports this namespace but uses none of its types.
namespace Zaldaro.Examine.Behaviours
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
