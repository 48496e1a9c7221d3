// Stand-in for Zaldaro.Axiom.Model.Case.Api.Filtering.Composite: the program imports this namespace but uses none of its types.
namespace Zaldaro.Axiom.Model.Case.Api.Filtering.Composite
{
    internal static class NamespaceMarker
    {
    }
}
