// Stand-in for the operating system resolvers (only imported): only the members the program uses.
namespace Zaldaro.Model.OperatingSystem.Resolvers
{
    internal static class NamespaceMarker { }
}
