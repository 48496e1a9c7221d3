// Stand-in for Zaldaro.Controls.ViewModels.DataSources.PhysicalDrive: the program imports this namespace but uses none of its types.
namespace Zaldaro.Controls.ViewModels.DataSources.PhysicalDrive
{
    internal static class NamespaceMarker
    {
    }
}
