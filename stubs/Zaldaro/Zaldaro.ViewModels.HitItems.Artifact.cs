// Stand-in for Zaldaro.ViewModels.HitItems.Artifact: the artifact hit items.
using Zaldaro.ViewModels.Commands;
namespace Zaldaro.ViewModels.HitItems.Artifact
{
    public interface IVirtualArtifactHitItem
    {
    }
}
namespace Zaldaro.ViewModels.HitItems.Artifact
{
    public class VirtualArtifactHitItemFactory : Zaldaro.ViewModels.HitItems.IVirtualItemFactory<IVirtualArtifactHitItem> { }
    public interface IVirtualArtifactHitItemLoader { }
    public interface IVirtualArtifactHitItemLoaderFactory
    {
        IVirtualArtifactHitItemLoader Create();
    }
    public class VirtualArtifactHitItemLoaderFactory : IVirtualArtifactHitItemLoaderFactory
    {
        public IVirtualArtifactHitItemLoader Create() => new Loader();

        private class Loader : IVirtualArtifactHitItemLoader { }
    }

    public class ArtifactExportWizardCommand : IArtifactExportWizardCommand, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class ArtifactTypeExportCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class ArtifactTypeReviewExportCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class DeleteExaminerDefinedArtifactCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class DeleteExaminerDefinedArtifactGroupCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class HitMessageBusClient : global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }
    public interface IInstalledAppItemsTranslator
    {
    }

    public interface IOriginalArtifactLinkCommandFactory
    {
    }

    public interface IVirtualArtifactHitItemsProvider
    {
    }

    public class InstalledAppItemsTranslator : IInstalledAppItemsTranslator
    {
    }

    public class LegacyInstalledAppItemsTranslator
    {
    }

    public class MediaHitRelatedArtifactsCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class OriginalArtifactLinkCommandFactory : IOriginalArtifactLinkCommandFactory
    {
    }

    public class TriggerArtifactExportCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class ViewArtifactCommentsCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class ViewArtifactTagCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class VirtualArtifactHitItemsProvider : IVirtualArtifactHitItemsProvider, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class ArtifactCoordinatesGenerator : Zaldaro.ViewModels.HitItems.Artifact.IArtifactCoordinatesGenerator
    {
    }

    public class ArtifactHitsExplorerViewModel : Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitsExplorerViewModel
    {
        public ArtifactHitsExplorerViewModel(Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItemsProvider virtualArtifactHitItemsProvider, Zaldaro.ViewModels.HitItems.Artifact.IArtifactTypeListViewModel artifactTypeListViewModel, Zaldaro.ViewModels.ViewOptions.IViewDropdownViewModel viewDropdownViewModel, Zaldaro.ViewModels.FilterBar.IFilterBarViewModel filterBarViewModel, Zaldaro.ViewModels.HeaderBar.IHeaderBar headerBar, System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.ViewState.IViewStateManager> viewStateManagers, Zaldaro.Analysis.Data.DataSets.IArtifactContextUpdater artifactContextUpdater, Zaldaro.ViewModels.Explorers.ISingleItemCardsProvider<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem> singleItemCardsProvider, Zaldaro.ViewModels.MultiItemCards.IMultiItemCardFactory<Zaldaro.Axiom.Model.Case.Api.Hits.IScanArtifactRecord>[] multiItemCardFactory, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker, Zaldaro.ViewModels.InteractionEventArgs.IInteractionArtifactViewOptionEventBroker interactionArtifactViewOptionEventBroker, Zaldaro.ViewModels.InteractionEventArgs.IInteractionArtifactViewOptionEventBroker interactionArtifactViewOptionEventBroker2, Zaldaro.ViewModels.InteractionEventArgs.IInteractionConversationEventBroker interactionConversationEventBroker, Zaldaro.ViewModels.InteractionEventArgs.IInteractionArtifactViewOptionEventBroker interactionArtifactViewOptionEventBroker3, Zaldaro.Messaging.IEventHandlerRunner eventHandlerRunner, Zaldaro.Analysis.Data.DataSets.ISelectedHitTracker selectedHitTracker, Zaldaro.ViewModels.Commands.IArtifactExportWizardCommand artifactExportWizardCommand, Zaldaro.Threading.Tasks.ICancellationTokenSourceFactory cancellationTokenSourceFactory, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker2, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker3, Zaldaro.Messaging.IMessageBus messageBus, Zaldaro.Artifacts.Api.Loader.MutableArtifactInformation<System.Collections.Generic.IReadOnlyCollection<Zaldaro.Artifacts.Api.Metadata.IArtifactGroup>> mutableArtifactInformation, Zaldaro.Utilities.Timing.IIdleTracker idleTracker, Zaldaro.ViewModels.InteractionEventArgs.Telemetry.Timing.ITelemetryTimeTrackerManager telemetryTimeTrackerManager) { VirtualArtifactHitItemsProvider = virtualArtifactHitItemsProvider; ArtifactTypeListViewModel = artifactTypeListViewModel; ViewDropdownViewModel = viewDropdownViewModel; FilterBarViewModel = filterBarViewModel; HeaderBar = headerBar; ViewStateManagers = viewStateManagers; ArtifactContextUpdater = artifactContextUpdater; SingleItemCardsProvider = singleItemCardsProvider; MultiItemCardFactory = multiItemCardFactory; InteractionEventBroker = interactionEventBroker; InteractionArtifactViewOptionEventBroker = interactionArtifactViewOptionEventBroker; InteractionArtifactViewOptionEventBroker2 = interactionArtifactViewOptionEventBroker2; InteractionConversationEventBroker = interactionConversationEventBroker; InteractionArtifactViewOptionEventBroker3 = interactionArtifactViewOptionEventBroker3; EventHandlerRunner = eventHandlerRunner; SelectedHitTracker = selectedHitTracker; ArtifactExportWizardCommand = artifactExportWizardCommand; CancellationTokenSourceFactory = cancellationTokenSourceFactory; InteractionEventBroker2 = interactionEventBroker2; InteractionEventBroker3 = interactionEventBroker3; MessageBus = messageBus; MutableArtifactInformation = mutableArtifactInformation; IdleTracker = idleTracker; TelemetryTimeTrackerManager = telemetryTimeTrackerManager; }
        public Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItemsProvider VirtualArtifactHitItemsProvider { get; }
        public Zaldaro.ViewModels.HitItems.Artifact.IArtifactTypeListViewModel ArtifactTypeListViewModel { get; }
        public Zaldaro.ViewModels.ViewOptions.IViewDropdownViewModel ViewDropdownViewModel { get; }
        public Zaldaro.ViewModels.FilterBar.IFilterBarViewModel FilterBarViewModel { get; }
        public Zaldaro.ViewModels.HeaderBar.IHeaderBar HeaderBar { get; }
        public System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.ViewState.IViewStateManager> ViewStateManagers { get; }
        public Zaldaro.Analysis.Data.DataSets.IArtifactContextUpdater ArtifactContextUpdater { get; }
        public Zaldaro.ViewModels.Explorers.ISingleItemCardsProvider<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem> SingleItemCardsProvider { get; }
        public Zaldaro.ViewModels.MultiItemCards.IMultiItemCardFactory<Zaldaro.Axiom.Model.Case.Api.Hits.IScanArtifactRecord>[] MultiItemCardFactory { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionArtifactViewOptionEventBroker InteractionArtifactViewOptionEventBroker { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionArtifactViewOptionEventBroker InteractionArtifactViewOptionEventBroker2 { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionConversationEventBroker InteractionConversationEventBroker { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionArtifactViewOptionEventBroker InteractionArtifactViewOptionEventBroker3 { get; }
        public Zaldaro.Messaging.IEventHandlerRunner EventHandlerRunner { get; }
        public Zaldaro.Analysis.Data.DataSets.ISelectedHitTracker SelectedHitTracker { get; }
        public Zaldaro.ViewModels.Commands.IArtifactExportWizardCommand ArtifactExportWizardCommand { get; }
        public Zaldaro.Threading.Tasks.ICancellationTokenSourceFactory CancellationTokenSourceFactory { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker2 { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker3 { get; }
        public Zaldaro.Messaging.IMessageBus MessageBus { get; }
        public Zaldaro.Artifacts.Api.Loader.MutableArtifactInformation<System.Collections.Generic.IReadOnlyCollection<Zaldaro.Artifacts.Api.Metadata.IArtifactGroup>> MutableArtifactInformation { get; }
        public Zaldaro.Utilities.Timing.IIdleTracker IdleTracker { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.Telemetry.Timing.ITelemetryTimeTrackerManager TelemetryTimeTrackerManager { get; }
    }

    public class ArtifactTypeGroupItemFactory : Zaldaro.ViewModels.HitItems.Artifact.IArtifactTypeGroupItemFactory
    {
    }

    public class ArtifactTypeListViewModel : Zaldaro.ViewModels.HitItems.Artifact.IArtifactTypeListViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public ArtifactTypeListViewModel(Zaldaro.Analysis.DataProviders.Artifacts.IArtifactHitsExplorerCompleteArtifactVersionProvider artifactHitsExplorerCompleteArtifactVersionProvider, Zaldaro.Artifacts.Api.Loader.IArtifactGroupMap artifactGroupMap, Zaldaro.Axiom.Model.Case.Api.Artifacts.IArtifactTypeFactory artifactTypeFactory) { ArtifactHitsExplorerCompleteArtifactVersionProvider = artifactHitsExplorerCompleteArtifactVersionProvider; ArtifactGroupMap = artifactGroupMap; ArtifactTypeFactory = artifactTypeFactory; }
        public Zaldaro.Analysis.DataProviders.Artifacts.IArtifactHitsExplorerCompleteArtifactVersionProvider ArtifactHitsExplorerCompleteArtifactVersionProvider { get; }
        public Zaldaro.Artifacts.Api.Loader.IArtifactGroupMap ArtifactGroupMap { get; }
        public Zaldaro.Axiom.Model.Case.Api.Artifacts.IArtifactTypeFactory ArtifactTypeFactory { get; }
    }

    public interface IArtifactCoordinatesGenerator
    {
    }

    public interface IArtifactHitItem
    {
    }

    public interface IArtifactHitsExplorerViewModel
    {
    }

    public interface IArtifactTypeGroupItemFactory
    {
    }

    public interface IArtifactTypeListViewModel
    {
    }

    public interface IVirtualArtifactHitItemProviderFactory
    {
    }

    public class VirtualArtifactHitItemProviderFactory : Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItemProviderFactory
    {
    }
}
