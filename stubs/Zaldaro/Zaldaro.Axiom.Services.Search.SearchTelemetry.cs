// Stand-in for Zaldaro.Axiom.Services.Search.SearchTelemetry: the program imports this namespace but uses none of its types.
namespace Zaldaro.Axiom.Services.Search.SearchTelemetry
{
    internal static class NamespaceMarker
    {
    }
}
