// Stand-in for Zaldaro.Analysis.DataProviders.EvidenceInformation (the evidence information providers): only the members src/ uses.
namespace Zaldaro.Analysis.DataProviders.EvidenceInformation
{
    public class EvidenceDetailsMessageBusClient : IEvidenceDetailsProvider, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class EvidenceInformationFactory : IEvidenceInformationFactory
    {
    }

    public class EvidenceNumberDataFetcher : global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public interface IEvidenceDetailsProvider
    {
    }

    public interface IEvidenceInformationFactory
    {
    }
}
