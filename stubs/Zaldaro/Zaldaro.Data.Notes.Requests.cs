// Stand-in for Zaldaro.Data.Notes.Requests: the program imports this namespace but uses none of its types.
namespace Zaldaro.Data.Notes.Requests
{
    internal static class NamespaceMarker
    {
    }
}
