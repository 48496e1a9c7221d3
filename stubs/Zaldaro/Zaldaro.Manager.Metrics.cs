// Stand-in for Zaldaro.Manager.Metrics: src/ imports this namespace but uses none of its types.
namespace Zaldaro.Manager.Metrics
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
