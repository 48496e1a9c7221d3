// Stand-in for Zaldaro.Model.Case.Events.Api: the program imports this namespace but uses none of its types.
namespace Zaldaro.Model.Case.Events.Api
{
    internal static class NamespaceMarker
    {
    }
}
