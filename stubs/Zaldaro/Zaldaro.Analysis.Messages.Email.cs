// Stand-in for Zaldaro.Analysis.Messages.Email: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Analysis.Messages.Email
{
    internal static class NamespaceMarker
    {
    }
}
