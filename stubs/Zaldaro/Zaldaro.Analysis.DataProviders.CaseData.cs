// Stand-in for Zaldaro.Analysis.DataProviders.CaseData: the program imports this namespace but uses none of its types.
namespace Zaldaro.Analysis.DataProviders.CaseData
{
    internal static class NamespaceMarker
    {
    }
}
