// Stand-in for Zaldaro.ViewModels.HitItems.Relationship: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.HitItems.Relationship
{
    public interface IRelationshipItemCardsProvider
    {
    }

    public interface IRelationshipItemFactory
    {
    }

    public interface IRelationshipItemMenuFactory
    {
    }

    public interface IRelationshipItemsLoader
    {
    }

    public interface IRelationshipItemsProvider
    {
    }

    public class RelationshipExplorerViewModel : Zaldaro.ViewModels.Explorers.IExplorerViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public Zaldaro.ViewModels.ViewOptions.IViewOption LeftNavView => NavigationViewOption;
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public RelationshipExplorerViewModel(Zaldaro.ViewModels.ViewOptions.INavigationViewOption navigationViewOption, System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.HitItems.Relationship.RelationshipRowViewModel> relationshipRowViewModels, Zaldaro.ViewModels.ViewOptions.IViewDropDownFactory viewDropDownFactory, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker2, Zaldaro.ViewModels.HitItems.Relationship.IRelationshipItemsProvider relationshipItemsProvider, Zaldaro.Messaging.IEventHandlerRunner eventHandlerRunner, Zaldaro.Threading.Tasks.ICancellationTokenSourceFactory cancellationTokenSourceFactory, Zaldaro.ViewModels.FilterBar.IFilterBarViewModel filterBarViewModel, Zaldaro.ViewModels.HitItems.Relationship.IRelationshipItemCardsProvider relationshipItemCardsProvider, Zaldaro.Analysis.DataProviders.Relationship.IBuildStateProvider buildStateProvider, System.Windows.Input.ICommand command, Zaldaro.Controls.ViewModels.Dialogs.IDialogService dialogService, Zaldaro.Jobs.IJobsManager jobsManager, Zaldaro.Manager.ICaseQuerier caseQuerier, Zaldaro.ViewModels.InteractionEventArgs.IInteractionStateChangedEventBroker interactionStateChangedEventBroker, Zaldaro.ViewModels.Explorers.IExplorerController explorerController) { NavigationViewOption = navigationViewOption; RelationshipRowViewModels = relationshipRowViewModels; ViewDropDownFactory = viewDropDownFactory; InteractionEventBroker = interactionEventBroker; InteractionEventBroker2 = interactionEventBroker2; RelationshipItemsProvider = relationshipItemsProvider; EventHandlerRunner = eventHandlerRunner; CancellationTokenSourceFactory = cancellationTokenSourceFactory; FilterBarViewModel = filterBarViewModel; RelationshipItemCardsProvider = relationshipItemCardsProvider; BuildStateProvider = buildStateProvider; Command = command; DialogService = dialogService; JobsManager = jobsManager; CaseQuerier = caseQuerier; InteractionStateChangedEventBroker = interactionStateChangedEventBroker; ExplorerController = explorerController; }
        public Zaldaro.ViewModels.ViewOptions.INavigationViewOption NavigationViewOption { get; }
        public System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.HitItems.Relationship.RelationshipRowViewModel> RelationshipRowViewModels { get; }
        public Zaldaro.ViewModels.ViewOptions.IViewDropDownFactory ViewDropDownFactory { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker2 { get; }
        public Zaldaro.ViewModels.HitItems.Relationship.IRelationshipItemsProvider RelationshipItemsProvider { get; }
        public Zaldaro.Messaging.IEventHandlerRunner EventHandlerRunner { get; }
        public Zaldaro.Threading.Tasks.ICancellationTokenSourceFactory CancellationTokenSourceFactory { get; }
        public Zaldaro.ViewModels.FilterBar.IFilterBarViewModel FilterBarViewModel { get; }
        public Zaldaro.ViewModels.HitItems.Relationship.IRelationshipItemCardsProvider RelationshipItemCardsProvider { get; }
        public Zaldaro.Analysis.DataProviders.Relationship.IBuildStateProvider BuildStateProvider { get; }
        public System.Windows.Input.ICommand Command { get; }
        public Zaldaro.Controls.ViewModels.Dialogs.IDialogService DialogService { get; }
        public Zaldaro.Jobs.IJobsManager JobsManager { get; }
        public Zaldaro.Manager.ICaseQuerier CaseQuerier { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionStateChangedEventBroker InteractionStateChangedEventBroker { get; }
        public Zaldaro.ViewModels.Explorers.IExplorerController ExplorerController { get; }
    }

    public class RelationshipItemCardsProvider : Zaldaro.ViewModels.HitItems.Relationship.IRelationshipItemCardsProvider
    {
        public RelationshipItemCardsProvider(Zaldaro.ViewModels.Explorers.ISingleItemCardsProvider<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem> singleItemCardsProvider, Zaldaro.ViewModels.Explorers.ISingleItemCardsProvider<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem> singleItemCardsProvider2, Zaldaro.ViewModels.MultiItemCards.IMultiItemCardFactory<Zaldaro.Axiom.Model.Case.Api.Hits.IScanArtifactRecord>[] multiItemCardFactory, Zaldaro.ViewModels.MultiItemCards.IMultiItemCardFactory<Zaldaro.Axiom.Model.Case.Api.Sources.ISource>[] multiItemCardFactory2) { }
    }

    public class RelationshipItemFactory : Zaldaro.ViewModels.HitItems.Relationship.IRelationshipItemFactory
    {
    }

    public class RelationshipItemMenuFactory : Zaldaro.ViewModels.HitItems.Relationship.IRelationshipItemMenuFactory
    {
    }

    public class RelationshipItemsLoader : Zaldaro.ViewModels.HitItems.Relationship.IRelationshipItemsLoader, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class RelationshipItemsProvider : Zaldaro.ViewModels.HitItems.Relationship.IRelationshipItemsProvider, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class RelationshipRowViewModel : Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
