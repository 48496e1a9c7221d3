// Stand-in for Zaldaro.Axiom.Filter.Lucene: the Lucene index kinds.
namespace Zaldaro.Axiom.Filter.Lucene
{
    public enum IndexTypes
    {
        MediaExplorer,
        EmailExplorer
    }
}
