// Stand-in for Zaldaro.Contracts.Features: src/ imports this namespace but uses none of its types.
namespace Zaldaro.Contracts.Features
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
