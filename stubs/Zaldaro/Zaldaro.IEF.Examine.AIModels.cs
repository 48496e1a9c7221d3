// Stand-in for Zaldaro.IEF.Examine.AIModels: the program imports this namespace but uses none of its types.
namespace Zaldaro.IEF.Examine.AIModels
{
    internal static class NamespaceMarker
    {
    }
}
