// Stand-in for Zaldaro.Licensing.FlexNet.FlexNetRestrictions: the program imports this namespace but uses none of its types.
namespace Zaldaro.Licensing.FlexNet.FlexNetRestrictions
{
    internal static class NamespaceMarker
    {
    }
}
