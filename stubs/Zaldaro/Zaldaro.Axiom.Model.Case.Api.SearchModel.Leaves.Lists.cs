// Stand-in for Zaldaro.Axiom.Model.Case.Api.SearchModel.Leaves.Lists: the program imports this namespace but uses none of its types.
namespace Zaldaro.Axiom.Model.Case.Api.SearchModel.Leaves.Lists
{
    internal static class NamespaceMarker
    {
    }
}
