// Stand-in for the operating system commands (only imported): only the members the program uses.
namespace Zaldaro.OperatingSystem.Common.Command
{
    internal static class NamespaceMarker { }
}
