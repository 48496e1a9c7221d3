// Stand-in for Zaldaro.Axiom.Model.Case.Api.SearchModel.Composites.Numbers: the program imports this namespace but uses none of its types.
namespace Zaldaro.Axiom.Model.Case.Api.SearchModel.Composites.Numbers
{
    internal static class NamespaceMarker
    {
    }
}
