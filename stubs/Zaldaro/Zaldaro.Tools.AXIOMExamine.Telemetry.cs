// Stand-in for Zaldaro.Tools.AXIOMExamine.Telemetry: the program imports this namespace but uses none of its types.
namespace Zaldaro.Tools.AXIOMExamine.Telemetry
{
    internal static class NamespaceMarker
    {
    }
}
