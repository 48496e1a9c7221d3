// Stand-in for the exceptions library (HashSetsManagerModule only imports the namespace): only the members the program uses.
namespace Zaldaro.Exceptions
{
    internal static class NamespaceMarker { }
}
