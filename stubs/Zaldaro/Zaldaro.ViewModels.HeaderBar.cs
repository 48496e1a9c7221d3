// Stand-in for Zaldaro.ViewModels.HeaderBar: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.HeaderBar
{
    public interface IHeaderBar
    {
    }
}
