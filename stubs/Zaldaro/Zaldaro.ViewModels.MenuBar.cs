// Stand-in for Zaldaro.ViewModels.MenuBar: src/ imports this namespace but uses none of its types.
namespace Zaldaro.ViewModels.MenuBar
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
