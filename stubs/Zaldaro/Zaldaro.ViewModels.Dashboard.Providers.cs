// Stand-in for Zaldaro.ViewModels.Dashboard.Providers: src/ imports this namespace but uses none of its types.
namespace Zaldaro.ViewModels.Dashboard.Providers
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
