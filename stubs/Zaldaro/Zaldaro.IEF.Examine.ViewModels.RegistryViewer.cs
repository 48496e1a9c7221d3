// Stand-in for the Zaldaro.IEF.Examine.ViewModels.RegistryViewer namespace of the examine libraries, which src/ imports and uses no type of.
namespace Zaldaro.IEF.Examine.ViewModels.RegistryViewer
{
    internal static class NamespaceMarker { }
}
