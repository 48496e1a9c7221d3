// Stand-in for Zaldaro.SqliteViewer.ViewModels: the program imports this namespace but uses none of its types.
namespace Zaldaro.SqliteViewer.ViewModels
{
    internal static class NamespaceMarker
    {
    }
}
