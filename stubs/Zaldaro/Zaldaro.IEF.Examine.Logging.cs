// Stand-in for the Zaldaro.IEF.Examine.Logging namespace of the examine libraries, which src/ imports and uses no type of.
namespace Zaldaro.IEF.Examine.Logging
{
    internal static class NamespaceMarker { }
}
