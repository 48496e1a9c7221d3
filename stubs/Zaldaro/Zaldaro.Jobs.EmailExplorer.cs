// Stand-in for Zaldaro.Jobs.EmailExplorer: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Jobs.EmailExplorer
{
    public class EmailExplorerJobController : Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class EmailExplorerJobFactory : Zaldaro.Jobs.IJobFactory
    {
        public object JobTypeKey { get; set; }
    }
}
