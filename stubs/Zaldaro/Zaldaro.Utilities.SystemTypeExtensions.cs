// Stand-in for Zaldaro.Utilities.SystemTypeExtensions: the program imports this namespace but uses none of its types.
namespace Zaldaro.Utilities.SystemTypeExtensions
{
    internal static class NamespaceMarker
    {
    }
}
