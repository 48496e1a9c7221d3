// Stand-in for Zaldaro.Jobs.SourceData: the program imports this namespace but uses none of its types.
namespace Zaldaro.Jobs.SourceData
{
    internal static class NamespaceMarker
    {
    }
}
