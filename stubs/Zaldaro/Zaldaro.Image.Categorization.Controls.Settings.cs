// Stand-in for Zaldaro.Image.Categorization.Controls.Settings: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Image.Categorization.Controls.Settings
{
    public class IllegalContentSettingsBarItem : Zaldaro.Analysis.DataProviders.MediaCategories.IMediaCategoryHeaderBarItem
    {
    }
}
