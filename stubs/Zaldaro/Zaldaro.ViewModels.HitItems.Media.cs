// Stand-in for the media hit items: only the members the program uses.
namespace Zaldaro.ViewModels.HitItems.Media
{
    public interface IMediaExplorerFindSimilarService { }
    public class MediaExplorerFindSimilarService : IMediaExplorerFindSimilarService { }

    public class DuplicateMediaHitItemsProvider : Zaldaro.ViewModels.HitItems.Media.IDuplicateMediaHitItemsProvider
    {
    }

    public interface IDuplicateMediaHitItemsProvider
    {
    }

    public interface IMediaHitItemLoader
    {
    }

    public interface IMediaListToVirtualHitItemConverter
    {
    }

    public interface IVirtualArtifactMediaHitItemWrapperFactory
    {
    }

    public interface IVirtualMediaHitItemProvider
    {
    }

    public class MediaGoalItemController : Zaldaro.Analysis.DataProviders.MediaCategories.IMediaCategoryHeaderBarGoalItemController, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class MediaHitItemLoader : Zaldaro.ViewModels.HitItems.Media.IMediaHitItemLoader
    {
    }

    public class MediaListToVirtualHitItemConverter : Zaldaro.ViewModels.HitItems.Media.IMediaListToVirtualHitItemConverter
    {
    }

    public class MediaSelectionService : Zaldaro.Analysis.Data.DataSets.Media.IMediaSelectionService
    {
    }

    public class ThumbnailGoalItemController : Zaldaro.Analysis.DataProviders.MediaCategories.IMediaCategoryHeaderBarGoalItemController, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class VirtualArtifactMediaHitItemWrapperFactory : Zaldaro.ViewModels.HitItems.Media.IVirtualArtifactMediaHitItemWrapperFactory
    {
    }

    public class VirtualMediaHitItemProvider : Zaldaro.ViewModels.HitItems.Media.IVirtualMediaHitItemProvider
    {
    }
}
