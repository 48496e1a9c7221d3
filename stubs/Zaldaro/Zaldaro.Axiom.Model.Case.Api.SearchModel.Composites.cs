// Stand-in for Zaldaro.Axiom.Model.Case.Api.SearchModel.Composites: the program imports this namespace but uses none of its types.
namespace Zaldaro.Axiom.Model.Case.Api.SearchModel.Composites
{
    internal static class NamespaceMarker
    {
    }
}
