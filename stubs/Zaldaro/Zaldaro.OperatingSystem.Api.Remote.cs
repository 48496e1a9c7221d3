// Stand-in for the remote operating system API (only imported): only the members the program uses.
namespace Zaldaro.OperatingSystem.Api.Remote
{
    internal static class NamespaceMarker { }
}
