// Stand-in for Zaldaro.ViewModels.PostProcessing.Keywords: src/ imports this namespace but uses none of its types.
namespace Zaldaro.ViewModels.PostProcessing.Keywords
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
