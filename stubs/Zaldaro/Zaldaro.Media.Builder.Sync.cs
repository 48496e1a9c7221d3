// Stand-in for Zaldaro.Media.Builder.Sync: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Media.Builder.Sync
{
    public class MediaIndexSyncController : Zaldaro.Manager.Media.IMediaIndexSyncController
    {
    }

    public class MediaIndexSyncControllerMessageBusClient : Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
