// Stand-in for Zaldaro.Axiom.Model.Case.Api.SearchModel.Leaves.Values: the program imports this namespace but uses none of its types.
namespace Zaldaro.Axiom.Model.Case.Api.SearchModel.Leaves.Values
{
    internal static class NamespaceMarker
    {
    }
}
