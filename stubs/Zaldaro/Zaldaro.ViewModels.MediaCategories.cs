// Stand-in for Zaldaro.ViewModels.MediaCategories: only the members src/ uses.
using Zaldaro.ViewModels;
namespace Zaldaro.ViewModels.MediaCategories
{
    public class CorporateAwareMCATThumbnailShortcutHelper : IMediaCategoryThumbnailShortcutHelper
    {
    }
    public class MediaCategoryThumbnailShortcutHelper : IMediaCategoryThumbnailShortcutHelper
    {
    }
}
