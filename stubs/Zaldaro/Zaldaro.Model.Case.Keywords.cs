// Stand-in for the case keyword model: only the members the program uses.
namespace Zaldaro.Model.Case.Keywords
{
    public interface IKeywordSearchTermFactory { }
    public class KeywordSearchTermFactory : IKeywordSearchTermFactory { }
}
