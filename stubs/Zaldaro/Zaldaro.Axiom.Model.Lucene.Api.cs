// Stand-in for Zaldaro.Axiom.Model.Lucene.Api: the full-text search API.
namespace Zaldaro.Axiom.Model.Lucene.Api
{
    public interface IFullTextSearchFactory
    {
    }
}
