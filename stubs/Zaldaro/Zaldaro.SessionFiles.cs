// Stand-in for the session files library (only imported): only the members the program uses.
namespace Zaldaro.SessionFiles
{
    internal static class NamespaceMarker { }
}
