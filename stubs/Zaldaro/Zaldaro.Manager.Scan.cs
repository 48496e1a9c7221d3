// Stand-in for Zaldaro.Manager.Scan: src/ imports this namespace but uses none of its types.
namespace Zaldaro.Manager.Scan
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
