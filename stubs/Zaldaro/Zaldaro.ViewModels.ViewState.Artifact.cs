// Stand-in for Zaldaro.ViewModels.ViewState.Artifact: src/ imports this namespace but uses none of its types.
namespace Zaldaro.ViewModels.ViewState.Artifact
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
