// Stand-in for Zaldaro.ViewModels.NavigationItems.RelationshipGraphHelpers: the types the explorer, card, filter and hit view modules register and resolve.
using Zaldaro.ViewModels.ViewOptions;
namespace Zaldaro.ViewModels.NavigationItems.RelationshipGraphHelpers
{
    public interface IRelationshipBrowserScriptingHelper
    {
    }

    public interface IRelationshipGraphTemplate
    {
    }

    public class RelationshipBrowserScriptingHelper : Zaldaro.ViewModels.NavigationItems.RelationshipGraphHelpers.IRelationshipBrowserScriptingHelper
    {
    }

    public class RelationshipGraphTemplate : Zaldaro.ViewModels.NavigationItems.RelationshipGraphHelpers.IRelationshipGraphTemplate
    {
    }

    public class RelationshipGraphTransform
    {
        public RelationshipGraphTransform() { }
    }

    public class RelationshipGraphViewModel : Zaldaro.ViewModels.ViewOptions.INavigationViewOption, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public RelationshipGraphViewModel(Zaldaro.Messaging.IMessageBus messageBus, Zaldaro.Messaging.IEventHandlerRunner eventHandlerRunner, Zaldaro.Manager.Relationship.RelationshipConfigurations.IRelationshipContextUpdater relationshipContextUpdater, Zaldaro.Analysis.Data.RelationshipDataSets.IRelationshipDataSetProvider relationshipDataSetProvider, Zaldaro.Axiom.Model.Case.Api.TypeId.Interfaces.IWebBrowserHost webBrowserHost, Zaldaro.ViewModels.NavigationItems.RelationshipGraphHelpers.IRelationshipBrowserScriptingHelper relationshipBrowserScriptingHelper, Zaldaro.Analysis.Data.RelationshipDataSets.IRelationshipDataToJsonConverter relationshipDataToJsonConverter, Zaldaro.ViewModels.NavigationItems.RelationshipGraphHelpers.IRelationshipGraphTemplate relationshipGraphTemplate, Zaldaro.Features.IFeature feature, Zaldaro.Analysis.DataProviders.IPortableCaseTracker portableCaseTracker, Zaldaro.Analysis.DataProviders.Relationship.IRelationshipBuildingJobTracker relationshipBuildingJobTracker, Zaldaro.ViewModels.KeyBindings.IExplorerKeyBindingHelper explorerKeyBindingHelper, Zaldaro.Axiom.Model.Case.Api.TypeId.Interfaces.ITypeIdFactory typeIdFactory, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker) { }
        public bool ViewIsEnabled { get; set; }
        public string ViewName { get; set; } = "Relationships";
        public bool IsDefaultView { get; set; }
    }
}
