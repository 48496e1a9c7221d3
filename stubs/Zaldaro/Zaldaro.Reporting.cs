// Stand-in for Zaldaro.Reporting: the program imports this namespace but uses none of its types.
namespace Zaldaro.Reporting
{
    internal static class NamespaceMarker
    {
    }
}
