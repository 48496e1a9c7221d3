// Stand-in for Zaldaro.Axiom.Model.Case.Api.SearchModel: the program imports this namespace but uses none of its types.
namespace Zaldaro.Axiom.Model.Case.Api.SearchModel
{
    internal static class NamespaceMarker
    {
    }
}
