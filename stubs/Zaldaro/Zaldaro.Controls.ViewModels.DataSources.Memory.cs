// Stand-in for Zaldaro.Controls.ViewModels.DataSources.Memory: the program imports this namespace but uses none of its types.
namespace Zaldaro.Controls.ViewModels.DataSources.Memory
{
    internal static class NamespaceMarker
    {
    }
}
