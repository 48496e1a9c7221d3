// Stand-in for Zaldaro.Licensing.Interfaces.Utilities.Environment: the program imports this namespace but uses none of its types.
namespace Zaldaro.Licensing.Interfaces.Utilities.Environment
{
    internal static class NamespaceMarker
    {
    }
}
