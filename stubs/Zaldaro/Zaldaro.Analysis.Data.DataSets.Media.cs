// Stand-in for Zaldaro.Analysis.Data.DataSets.Media (the media data sets: the media context updater and the media explorer build command): only the members src/ uses.
namespace Zaldaro.Analysis.Data.DataSets.Media
{
    public interface IMediaContextUpdater : Zaldaro.Analysis.Data.DataSets.IContextUpdater
    {
    }

    public class DataCacheFactory : Zaldaro.Analysis.Data.DataSets.Media.IDataCacheFactory
    {
    }

    public interface IDataCacheFactory
    {
    }

    public interface IHeaderBarDataController
    {
    }

    public interface IMediaCategorizationOfficerWellnessController
    {
    }

    public interface IMediaPictureLoader
    {
    }

    public interface IMediaSelectionService
    {
    }

    public interface IMediaStackFieldMessageBusClient
    {
    }

    public class MediaCategorizationOfficerWellnessController : Zaldaro.Analysis.Data.DataSets.Media.IMediaCategorizationOfficerWellnessController
    {
    }

    public class MediaContextUpdater : Zaldaro.Analysis.Data.DataSets.Media.IMediaContextUpdater
    {
    }

    public class MediaHeaderBarDataController : Zaldaro.Analysis.Data.DataSets.Media.IHeaderBarDataController
    {
    }

    public class MediaPictureLoader : Zaldaro.Analysis.Data.DataSets.Media.IMediaPictureLoader
    {
    }

    public class MediaStackFieldMessageBusClient : Zaldaro.Analysis.Data.DataSets.Media.IMediaStackFieldMessageBusClient, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class ThumbnailHeaderBarDataController : Zaldaro.Analysis.Data.DataSets.Media.IHeaderBarDataController, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
