// Stand-in for Zaldaro.ViewModels.TwoWay: the program imports this namespace but uses none of its types.
namespace Zaldaro.ViewModels.TwoWay
{
    internal static class NamespaceMarker
    {
    }
}
