// Stand-in for Zaldaro.Axiom.Model.Case.Api.SearchModel.Composites.Text: the program imports this namespace but uses none of its types.
namespace Zaldaro.Axiom.Model.Case.Api.SearchModel.Composites.Text
{
    internal static class NamespaceMarker
    {
    }
}
