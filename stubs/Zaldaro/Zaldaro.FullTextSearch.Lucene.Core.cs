// Stand-in for Zaldaro.FullTextSearch.Lucene.Core (the Lucene full-text search factory): only the members src/ uses.
namespace Zaldaro.FullTextSearch.Lucene.Core
{
    public class LuceneFactory : global::Zaldaro.Axiom.Model.Lucene.Api.IFullTextSearchFactory
    {
    }
}
