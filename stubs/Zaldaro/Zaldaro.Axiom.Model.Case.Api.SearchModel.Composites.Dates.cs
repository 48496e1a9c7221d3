// Stand-in for Zaldaro.Axiom.Model.Case.Api.SearchModel.Composites.Dates: the program imports this namespace but uses none of its types.
namespace Zaldaro.Axiom.Model.Case.Api.SearchModel.Composites.Dates
{
    internal static class NamespaceMarker
    {
    }
}
