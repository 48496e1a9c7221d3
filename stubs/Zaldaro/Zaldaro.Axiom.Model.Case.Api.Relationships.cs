// Stand-in for Zaldaro.Axiom.Model.Case.Api.Relationships: the modules only import this namespace; no type of it is used, so it holds an internal marker.
namespace Zaldaro.Axiom.Model.Case.Api.Relationships
{
    internal static class NamespaceMarker
    {
    }
}
