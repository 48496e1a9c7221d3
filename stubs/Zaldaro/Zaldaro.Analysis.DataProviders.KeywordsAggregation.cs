// Stand-in for the keyword aggregation data providers: only the members the program uses.
namespace Zaldaro.Analysis.DataProviders.KeywordsAggregation
{
    public interface IKeywordsManager { }
}
