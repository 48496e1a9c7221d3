// Stand-in for Zaldaro.Export.Api.CaseMetadata: src/ imports this namespace but uses none of its types.
namespace Zaldaro.Export.Api.CaseMetadata
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
