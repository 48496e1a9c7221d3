// Stand-in for Zaldaro.Debug.Sqlite: the early bootstrapper module imports this namespace but uses none of its types.
namespace Zaldaro.Debug.Sqlite
{
    internal static class NamespaceMarker
    {
    }
}
