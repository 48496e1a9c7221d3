// Stand-in for Zaldaro.Manager.Relationship.RelationshipConfigurations: the relationship configurations.
namespace Zaldaro.Manager.Relationship.RelationshipConfigurations
{
    public interface IRelationshipConfigurationProvider
    {
        void RefreshArtifacts();
        Zaldaro.Artifacts.Api.Loader.IArtifactApplications ArtifactApplications { get; }
    }

    public class ArtifactRelationshipConfigurationProvider : Zaldaro.Manager.Relationship.RelationshipConfigurations.IRelationshipConfigurationProvider
    {
        public void RefreshArtifacts() { }
        public Zaldaro.Artifacts.Api.Loader.IArtifactApplications ArtifactApplications { get; set; }
    }

    public interface IRelationshipContextUpdater
    {
    }

    public interface IRelationshipLinkCommandFactory
    {
    }

    public class RelationshipBrowserHost : Zaldaro.Axiom.Model.Case.Api.TypeId.Interfaces.IWebBrowserHost
    {
    }

    public class RelationshipBuildStateProvider : Zaldaro.Analysis.DataProviders.Relationship.IBuildStateProvider
    {
    }

    public class RelationshipContextUpdater : Zaldaro.Manager.Relationship.RelationshipConfigurations.IRelationshipContextUpdater
    {
    }

    public class RelationshipLinkCommandFactory : Zaldaro.Manager.Relationship.RelationshipConfigurations.IRelationshipLinkCommandFactory
    {
        public RelationshipLinkCommandFactory(Zaldaro.Messaging.IMessageBus messageBus, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker, Zaldaro.Manager.Relationship.RelationshipConfigurations.IRelationshipContextUpdater relationshipContextUpdater, Zaldaro.Features.IFeature feature, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker2) { }
    }

    public class RelationshipMessageBusClient : Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class RelationshipNodeCoordinates
    {
        public RelationshipNodeCoordinates() { }
    }

    public class RelationshipNodeLabels
    {
        public RelationshipNodeLabels() { }
    }
}
