// Stand-in for the case item retrievers (OsloModule only imports the namespace): only the members the program uses.
namespace Zaldaro.Manager.Cases.ItemRetrievers
{
    internal static class NamespaceMarker { }
}
