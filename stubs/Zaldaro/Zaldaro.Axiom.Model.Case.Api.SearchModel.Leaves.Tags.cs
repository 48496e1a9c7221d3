// Stand-in for Zaldaro.Axiom.Model.Case.Api.SearchModel.Leaves.Tags: the program imports this namespace but uses none of its types.
namespace Zaldaro.Axiom.Model.Case.Api.SearchModel.Leaves.Tags
{
    internal static class NamespaceMarker
    {
    }
}
