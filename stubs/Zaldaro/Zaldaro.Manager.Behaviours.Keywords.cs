// Stand-in for Zaldaro.Manager.Behaviours.Keywords: the behaviour run when a keyword search term is added.
namespace Zaldaro.Manager.Behaviours.Keywords
{
    public interface IKeywordSearchTermAddedBehaviour : IApplicationBehaviour
    {
    }

    public class KeywordSearchTermAddedBehaviour : IKeywordSearchTermAddedBehaviour
    {
    }
}
