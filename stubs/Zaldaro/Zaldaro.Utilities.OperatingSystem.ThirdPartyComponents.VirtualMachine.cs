// Stand-in for the virtual machine utilities (only imported): only the members the program uses.
namespace Zaldaro.Utilities.OperatingSystem.ThirdPartyComponents.VirtualMachine
{
    internal static class NamespaceMarker { }
}
