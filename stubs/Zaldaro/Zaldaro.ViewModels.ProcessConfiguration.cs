// Stand-in for Zaldaro.ViewModels.ProcessConfiguration: src/ imports this namespace but uses none of its types.
namespace Zaldaro.ViewModels.ProcessConfiguration
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
