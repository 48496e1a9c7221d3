// Stand-in for Zaldaro.Data.Notes: the program imports this namespace but uses none of its types.
namespace Zaldaro.Data.Notes
{
    internal static class NamespaceMarker
    {
    }
}
