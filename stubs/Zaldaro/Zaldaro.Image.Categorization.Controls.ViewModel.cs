// Stand-in for Zaldaro.Image.Categorization.Controls.ViewModel: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Image.Categorization.Controls.ViewModel
{
    public interface IMediaCategoryStepFactory
    {
    }

    public interface ISaveMediaCategoriesFactory
    {
    }
}
