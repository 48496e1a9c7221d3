// Stand-in for Zaldaro.IEF.Examine.AppStartup.KeyBinding: src/ imports this namespace but uses none of its types.
namespace Zaldaro.IEF.Examine.AppStartup.KeyBinding
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
