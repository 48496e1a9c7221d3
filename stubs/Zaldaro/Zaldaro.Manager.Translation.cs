// Stand-in for Zaldaro.Manager.Translation: src/ imports this namespace but uses none of its types.
namespace Zaldaro.Manager.Translation
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
