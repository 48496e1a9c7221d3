// Stand-in for the case model API: only the members the program uses.
namespace Zaldaro.Axiom.Model.Case.Api
{
    internal static class NamespaceMarker { }
}
