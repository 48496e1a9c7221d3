// Stand-in for Zaldaro.Analysis.DataProviders.Helpers: src/ imports this namespace but uses none of its types.
namespace Zaldaro.Analysis.DataProviders.Helpers
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
