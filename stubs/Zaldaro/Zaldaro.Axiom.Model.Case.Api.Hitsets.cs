// Stand-in for Zaldaro.Axiom.Model.Case.Api.Hitsets: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Axiom.Model.Case.Api.Hitsets
{
    internal static class NamespaceMarker
    {
    }
}
