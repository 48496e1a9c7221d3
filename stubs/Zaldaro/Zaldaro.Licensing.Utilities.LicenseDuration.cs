// Stand-in for Zaldaro.Licensing.Utilities.LicenseDuration: the program imports this namespace but uses none of its types.
namespace Zaldaro.Licensing.Utilities.LicenseDuration
{
    internal static class NamespaceMarker
    {
    }
}
