// Stand-in for Zaldaro.LocalizationStrings: src/ imports this namespace but uses none of its types.
namespace Zaldaro.LocalizationStrings
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
