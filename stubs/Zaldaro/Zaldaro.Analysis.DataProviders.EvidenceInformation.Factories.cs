// Stand-in for Zaldaro.Analysis.DataProviders.EvidenceInformation.Factories: src/ imports this namespace but uses none of its types.
namespace Zaldaro.Analysis.DataProviders.EvidenceInformation.Factories
{
    /// <summary>Only makes the namespace exist in the stand-in assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}
