// Stand-in for Zaldaro.ViewModels.MultiItemCards.MediaCategory: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.MultiItemCards.MediaCategory
{
    public interface IMediaCategoryEventService
    {
    }

    public interface IMediaCategoryEventServiceFactory
    {
        Zaldaro.ViewModels.MultiItemCards.MediaCategory.IMediaCategoryEventService Create(Zaldaro.ViewModels.MultiItemCards.MediaCategory.IViewportItems viewportItems);
    }

    public interface IViewportItems
    {
    }

    public class MediaCategoryCardFactory : Zaldaro.ViewModels.MultiItemCards.IMediaCategoryCardFactory
    {
    }

    public class MediaCategoryEventServiceFactory : Zaldaro.ViewModels.MultiItemCards.MediaCategory.IMediaCategoryEventServiceFactory
    {
        public Zaldaro.ViewModels.MultiItemCards.MediaCategory.IMediaCategoryEventService Create(Zaldaro.ViewModels.MultiItemCards.MediaCategory.IViewportItems viewportItems) => new MediaCategoryEventService(viewportItems);
    }

    /// <summary>The media category events of the thumbnail view that the factory was given (null when it has none).</summary>
    public class MediaCategoryEventService : IMediaCategoryEventService
    {
        public MediaCategoryEventService(IViewportItems viewportItems) => ViewportItems = viewportItems;
        public IViewportItems ViewportItems { get; }
    }
}
