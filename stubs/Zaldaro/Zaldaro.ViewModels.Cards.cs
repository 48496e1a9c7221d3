// Stand-in for Zaldaro.ViewModels.Cards: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.Cards
{
    public interface IDetailCardItemFactory
    {
    }
}
