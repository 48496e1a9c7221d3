// Stand-in for Zaldaro.Controls.ViewModels.DataSources.LogicalImage: the program imports this namespace but uses none of its types.
namespace Zaldaro.Controls.ViewModels.DataSources.LogicalImage
{
    internal static class NamespaceMarker
    {
    }
}
