// Stand-in for Zaldaro.Model.Case.Jobs: the program imports this namespace but uses none of its types.
namespace Zaldaro.Model.Case.Jobs
{
    internal static class NamespaceMarker
    {
    }
}
