// Stand-in for the Zaldaro.IEF.Examine.ViewModels.Commands namespace of the examine libraries, which src/ imports and uses no type of.
namespace Zaldaro.IEF.Examine.ViewModels.Commands
{
    internal static class NamespaceMarker { }
}
