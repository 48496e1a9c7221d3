// Stand-in for Zaldaro.ViewModels.HitViews.Media: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.HitViews.Media
{
    public class DuplicateMediaHitItemsViewModel : Zaldaro.ViewModels.HitViews.Media.IDuplicateMediaHitItemsViewModel
    {
    }

    public interface IDuplicateMediaHitItemsViewModel
    {
    }

    public interface IMediaHitsBuilder
    {
    }

    public class MediaHitsBuilder : Zaldaro.ViewModels.HitViews.Media.IMediaHitsBuilder
    {
    }

    public class MediaPreviewViewModel : Zaldaro.ViewModels.Media.Preview.IMediaPreviewViewModel
    {
    }
}
