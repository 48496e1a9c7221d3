// Stand-in for Zaldaro.ViewModels.Cards.Connection: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.Cards.Connection
{
    public enum CardStateKey
    {
        IsExpanded,
    }

    public class CardStateMaintainer : Zaldaro.ViewModels.Cards.Connection.ICardStateMaintainer
    {
    }

    public interface ICardStateMaintainer
    {
    }
}
