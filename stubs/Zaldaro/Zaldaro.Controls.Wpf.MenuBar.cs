// Stand-in for Zaldaro.Controls.Wpf.MenuBar: src/ imports this namespace but uses none of its types.
namespace Zaldaro.Controls.Wpf.MenuBar
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
