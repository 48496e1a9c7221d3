// Stand-in for Zaldaro.Analysis.DataProviders.Cases.EventArgs: the program imports this namespace but uses none of its types.
namespace Zaldaro.Analysis.DataProviders.Cases.EventArgs
{
    internal static class NamespaceMarker
    {
    }
}
