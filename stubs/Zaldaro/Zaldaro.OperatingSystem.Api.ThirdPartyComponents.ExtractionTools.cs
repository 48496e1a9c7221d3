// Stand-in for the extraction tools (only imported): only the members the program uses.
namespace Zaldaro.OperatingSystem.Api.ThirdPartyComponents.ExtractionTools
{
    internal static class NamespaceMarker { }
}
