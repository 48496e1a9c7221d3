// Stand-in for the case source model (only imported): only the members the program uses.
namespace Zaldaro.Model.Case.Source
{
    internal static class NamespaceMarker { }
}
