// Stand-in for Zaldaro.Axiom.Model.Case.Api.Artifacts: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Axiom.Model.Case.Api.Artifacts
{
    public class ArtifactContextUpdater : Zaldaro.Analysis.Data.DataSets.IArtifactContextUpdater
    {
    }

    public class ArtifactDefinitionVersionGroupFactory : Zaldaro.Axiom.Model.Case.Api.Artifacts.IArtifactDefinitionVersionGroupFactory
    {
    }

    public class ArtifactDeviceInformationService : Zaldaro.Axiom.Model.Case.Api.Artifacts.IArtifactDeviceInformationService
    {
    }

    public class ArtifactDisplayOrderService : Zaldaro.Axiom.Model.Case.Api.Artifacts.IArtifactDisplayOrderService
    {
    }

    public class ArtifactLoggerFeature : Zaldaro.Axiom.Model.Case.Api.Artifacts.IArtifactLogger
    {
    }

    public class ArtifactMessageBusClient : Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class ArtifactTypeFactory : Zaldaro.Axiom.Model.Case.Api.Artifacts.IArtifactTypeFactory
    {
    }

    public interface IArtifactDefinitionVersion
    {
        System.Guid Id { get; }
    }

    public interface IArtifactDefinitionVersionGroupFactory
    {
    }

    public interface IArtifactDeviceInformationService
    {
    }

    public interface IArtifactDisplayOrderService
    {
    }

    public interface IArtifactLogger
    {
    }

    public interface IArtifactTypeFactory
    {
    }

    public interface IMultiArtifactVersionDetector
    {
    }

    public class MultiArtifactVersionDetector : Zaldaro.Axiom.Model.Case.Api.Artifacts.IMultiArtifactVersionDetector, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
