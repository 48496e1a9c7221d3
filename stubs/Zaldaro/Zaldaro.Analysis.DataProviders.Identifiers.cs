// Stand-in for Zaldaro.Analysis.DataProviders.Identifiers: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Analysis.DataProviders.Identifiers
{
    public interface IIdentifiersArtifactVersionProvider
    {
    }

    public interface IIdentifiersDataFetcher
    {
    }

    public class IdentifiersArtifactVersionProvider : Zaldaro.Analysis.DataProviders.Identifiers.IIdentifiersArtifactVersionProvider, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class IdentifiersDataFetcher : Zaldaro.Analysis.DataProviders.Identifiers.IIdentifiersDataFetcher
    {
    }

    public class IdentifiersMessageBusClient : Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
