// Stand-in for Zaldaro.ViewModels.MediaCategories (the media category view models and shortcut helpers): only the members src/ uses.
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
