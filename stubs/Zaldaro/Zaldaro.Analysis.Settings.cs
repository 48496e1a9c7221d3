// Stand-in for Zaldaro.Analysis.Settings: the program imports this namespace but uses none of its types.
namespace Zaldaro.Analysis.Settings
{
    internal static class NamespaceMarker
    {
    }
}
