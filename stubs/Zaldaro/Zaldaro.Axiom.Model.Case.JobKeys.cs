// Stand-in for Zaldaro.Axiom.Model.Case.JobKeys (and .Impl): the program imports these namespaces but uses none of their types.
namespace Zaldaro.Axiom.Model.Case.JobKeys.Impl
{
    internal static class NamespaceMarker
    {
    }
}
