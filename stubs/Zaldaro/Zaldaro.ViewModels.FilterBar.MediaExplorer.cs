// Stand-in for Zaldaro.ViewModels.FilterBar.MediaExplorer: the types the explorer, card, filter and hit view modules register and resolve.
using Zaldaro.ViewModels.ViewOptions;
namespace Zaldaro.ViewModels.FilterBar.MediaExplorer
{
    public class BuildMediaExplorerCommand : Zaldaro.ViewModels.FilterBar.MediaExplorer.IBuildMediaExplorerCommand
    {
    }

    public interface IBuildMediaExplorerCommand
    {
    }

    public interface IMediaExplorerBuildStateProvider
    {
    }

    public interface IMediaExplorerBuilder
    {
    }

    public interface IMediaExplorerInputBindings
    {
    }

    public interface IMediaExplorerPageSizeSelectorViewModel
    {
    }

    public interface IMediaFilterController
    {
    }

    public class MediaExplorerArtifactFilterOptionsProvider : Zaldaro.ViewModels.FilterBar.IArtifactFilterOptionProvider, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class MediaExplorerBuildStateProvider : Zaldaro.ViewModels.FilterBar.MediaExplorer.IMediaExplorerBuildStateProvider
    {
    }

    public class MediaExplorerBuilder : Zaldaro.ViewModels.FilterBar.MediaExplorer.IMediaExplorerBuilder
    {
    }

    public class MediaExplorerDateTimeFilterBuilder : Zaldaro.ViewModels.FilterBar.SavedFilters.IDateTimeFilterBuilder
    {
    }

    public class MediaExplorerEvidenceFilterFactory : Zaldaro.ViewModels.FilterBar.SavedFilters.IEvidenceFilterFactory
    {
    }

    public class MediaExplorerJobController : Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class MediaExplorerNavigationViewModel : Zaldaro.ViewModels.ViewOptions.INavigationViewOption
    {
        public bool ViewIsEnabled { get; set; }
        public string ViewName { get; set; } = "Media";
        public bool IsDefaultView { get; set; }
    }

    public class MediaExplorerPageSizeSelectorViewModel : Zaldaro.ViewModels.FilterBar.MediaExplorer.IMediaExplorerPageSizeSelectorViewModel
    {
    }

    public class MediaExplorerViewModel : Zaldaro.ViewModels.Explorers.IExplorerViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public Zaldaro.ViewModels.ViewOptions.IViewOption LeftNavView => NavigationViewOption;
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public MediaExplorerViewModel(Zaldaro.ViewModels.ViewOptions.INavigationViewOption navigationViewOption, Zaldaro.ViewModels.FilterBar.IFilterBarViewModel filterBarViewModel, Zaldaro.ViewModels.HeaderBar.IHeaderBar headerBar, System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.ViewState.IViewStateManager> viewStateManagers, Zaldaro.Analysis.Data.DataSets.Media.IMediaContextUpdater mediaContextUpdater, Zaldaro.ViewModels.Explorers.ISingleItemCardsProvider<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem> singleItemCardsProvider, Zaldaro.ViewModels.MultiItemCards.IMultiItemCardFactory<Zaldaro.Axiom.Model.Case.Api.Hits.IScanArtifactRecord>[] multiItemCardFactory, Zaldaro.Messaging.IEventHandlerRunner eventHandlerRunner, System.Windows.Input.ICommand command, Zaldaro.ViewModels.Commands.ISaveDocumentsCommand saveDocumentsCommand, System.Windows.Input.ICommand command2, System.Windows.Input.ICommand command3, Zaldaro.ViewModels.Commands.FindSimilarImages.IFindSimilarContainer findSimilarContainer, Zaldaro.Threading.Tasks.ICancellationTokenSourceFactory cancellationTokenSourceFactory, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker, Zaldaro.Messaging.IMessageBus messageBus, Zaldaro.Manager.ICaseQuerier caseQuerier, Zaldaro.ViewModels.KeyBindings.IExplorerKeyBindingHelper explorerKeyBindingHelper, Zaldaro.ViewModels.FilterBar.MediaExplorer.IMediaExplorerInputBindings mediaExplorerInputBindings, Zaldaro.ViewModels.Cards.Factories.ICardStateFactory cardStateFactory, Zaldaro.ViewModels.HitItems.Media.IMediaHitItemLoader mediaHitItemLoader, Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItemLoader virtualArtifactHitItemLoader, Zaldaro.ViewModels.Commands.IShowDefaultPreviewCommand showDefaultPreviewCommand, Zaldaro.ViewModels.ViewOptions.IViewDropDownFactory viewDropDownFactory, Zaldaro.Analysis.DataProviders.Media.IMediaContextProvider mediaContextProvider, Zaldaro.Analysis.Data.DataSets.Media.IMediaSelectionService mediaSelectionService, Zaldaro.ViewModels.HitItems.Media.IMediaListToVirtualHitItemConverter mediaListToVirtualHitItemConverter, Zaldaro.ViewModels.Commands.FindSimilarImages.IFindSimilarHelper findSimilarHelper, Zaldaro.Analysis.DataProviders.Media.IMediaGroupToNameProvider mediaGroupToNameProvider, Zaldaro.Utilities.DateTimeFormat.IDateTimeFormatProvider dateTimeFormatProvider, Zaldaro.ViewModels.Media.Preview.IMediaPreviewViewModel mediaPreviewViewModel, Zaldaro.ViewModels.HitViews.Media.IDuplicateMediaHitItemsViewModel duplicateMediaHitItemsViewModel, Zaldaro.ViewModels.FilterBar.MediaExplorer.IMediaExplorerBuilder mediaExplorerBuilder, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker2, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker3, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker4, Zaldaro.Analysis.DataProviders.MediaCategories.IMediaCategorySettingsProvider mediaCategorySettingsProvider, Zaldaro.ViewModels.FilterBar.MediaExplorer.IMediaExplorerPageSizeSelectorViewModel mediaExplorerPageSizeSelectorViewModel, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker5, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker6, Zaldaro.Analysis.Data.DataSets.Media.IMediaStackFieldMessageBusClient mediaStackFieldMessageBusClient, Zaldaro.ViewModels.HitItems.Media.IVirtualMediaHitItemProvider virtualMediaHitItemProvider) { NavigationViewOption = navigationViewOption; FilterBarViewModel = filterBarViewModel; HeaderBar = headerBar; ViewStateManagers = viewStateManagers; MediaContextUpdater = mediaContextUpdater; SingleItemCardsProvider = singleItemCardsProvider; MultiItemCardFactory = multiItemCardFactory; EventHandlerRunner = eventHandlerRunner; Command = command; SaveDocumentsCommand = saveDocumentsCommand; Command2 = command2; Command3 = command3; FindSimilarContainer = findSimilarContainer; CancellationTokenSourceFactory = cancellationTokenSourceFactory; InteractionEventBroker = interactionEventBroker; MessageBus = messageBus; CaseQuerier = caseQuerier; ExplorerKeyBindingHelper = explorerKeyBindingHelper; MediaExplorerInputBindings = mediaExplorerInputBindings; CardStateFactory = cardStateFactory; MediaHitItemLoader = mediaHitItemLoader; VirtualArtifactHitItemLoader = virtualArtifactHitItemLoader; ShowDefaultPreviewCommand = showDefaultPreviewCommand; ViewDropDownFactory = viewDropDownFactory; MediaContextProvider = mediaContextProvider; MediaSelectionService = mediaSelectionService; MediaListToVirtualHitItemConverter = mediaListToVirtualHitItemConverter; FindSimilarHelper = findSimilarHelper; MediaGroupToNameProvider = mediaGroupToNameProvider; DateTimeFormatProvider = dateTimeFormatProvider; MediaPreviewViewModel = mediaPreviewViewModel; DuplicateMediaHitItemsViewModel = duplicateMediaHitItemsViewModel; MediaExplorerBuilder = mediaExplorerBuilder; InteractionEventBroker2 = interactionEventBroker2; InteractionEventBroker3 = interactionEventBroker3; InteractionEventBroker4 = interactionEventBroker4; MediaCategorySettingsProvider = mediaCategorySettingsProvider; MediaExplorerPageSizeSelectorViewModel = mediaExplorerPageSizeSelectorViewModel; InteractionEventBroker5 = interactionEventBroker5; InteractionEventBroker6 = interactionEventBroker6; MediaStackFieldMessageBusClient = mediaStackFieldMessageBusClient; VirtualMediaHitItemProvider = virtualMediaHitItemProvider; }
        public Zaldaro.ViewModels.ViewOptions.INavigationViewOption NavigationViewOption { get; }
        public Zaldaro.ViewModels.FilterBar.IFilterBarViewModel FilterBarViewModel { get; }
        public Zaldaro.ViewModels.HeaderBar.IHeaderBar HeaderBar { get; }
        public System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.ViewState.IViewStateManager> ViewStateManagers { get; }
        public Zaldaro.Analysis.Data.DataSets.Media.IMediaContextUpdater MediaContextUpdater { get; }
        public Zaldaro.ViewModels.Explorers.ISingleItemCardsProvider<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem> SingleItemCardsProvider { get; }
        public Zaldaro.ViewModels.MultiItemCards.IMultiItemCardFactory<Zaldaro.Axiom.Model.Case.Api.Hits.IScanArtifactRecord>[] MultiItemCardFactory { get; }
        public Zaldaro.Messaging.IEventHandlerRunner EventHandlerRunner { get; }
        public System.Windows.Input.ICommand Command { get; }
        public Zaldaro.ViewModels.Commands.ISaveDocumentsCommand SaveDocumentsCommand { get; }
        public System.Windows.Input.ICommand Command2 { get; }
        public System.Windows.Input.ICommand Command3 { get; }
        public Zaldaro.ViewModels.Commands.FindSimilarImages.IFindSimilarContainer FindSimilarContainer { get; }
        public Zaldaro.Threading.Tasks.ICancellationTokenSourceFactory CancellationTokenSourceFactory { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker { get; }
        public Zaldaro.Messaging.IMessageBus MessageBus { get; }
        public Zaldaro.Manager.ICaseQuerier CaseQuerier { get; }
        public Zaldaro.ViewModels.KeyBindings.IExplorerKeyBindingHelper ExplorerKeyBindingHelper { get; }
        public Zaldaro.ViewModels.FilterBar.MediaExplorer.IMediaExplorerInputBindings MediaExplorerInputBindings { get; }
        public Zaldaro.ViewModels.Cards.Factories.ICardStateFactory CardStateFactory { get; }
        public Zaldaro.ViewModels.HitItems.Media.IMediaHitItemLoader MediaHitItemLoader { get; }
        public Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItemLoader VirtualArtifactHitItemLoader { get; }
        public Zaldaro.ViewModels.Commands.IShowDefaultPreviewCommand ShowDefaultPreviewCommand { get; }
        public Zaldaro.ViewModels.ViewOptions.IViewDropDownFactory ViewDropDownFactory { get; }
        public Zaldaro.Analysis.DataProviders.Media.IMediaContextProvider MediaContextProvider { get; }
        public Zaldaro.Analysis.Data.DataSets.Media.IMediaSelectionService MediaSelectionService { get; }
        public Zaldaro.ViewModels.HitItems.Media.IMediaListToVirtualHitItemConverter MediaListToVirtualHitItemConverter { get; }
        public Zaldaro.ViewModels.Commands.FindSimilarImages.IFindSimilarHelper FindSimilarHelper { get; }
        public Zaldaro.Analysis.DataProviders.Media.IMediaGroupToNameProvider MediaGroupToNameProvider { get; }
        public Zaldaro.Utilities.DateTimeFormat.IDateTimeFormatProvider DateTimeFormatProvider { get; }
        public Zaldaro.ViewModels.Media.Preview.IMediaPreviewViewModel MediaPreviewViewModel { get; }
        public Zaldaro.ViewModels.HitViews.Media.IDuplicateMediaHitItemsViewModel DuplicateMediaHitItemsViewModel { get; }
        public Zaldaro.ViewModels.FilterBar.MediaExplorer.IMediaExplorerBuilder MediaExplorerBuilder { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker2 { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker3 { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker4 { get; }
        public Zaldaro.Analysis.DataProviders.MediaCategories.IMediaCategorySettingsProvider MediaCategorySettingsProvider { get; }
        public Zaldaro.ViewModels.FilterBar.MediaExplorer.IMediaExplorerPageSizeSelectorViewModel MediaExplorerPageSizeSelectorViewModel { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker5 { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker6 { get; }
        public Zaldaro.Analysis.Data.DataSets.Media.IMediaStackFieldMessageBusClient MediaStackFieldMessageBusClient { get; }
        public Zaldaro.ViewModels.HitItems.Media.IVirtualMediaHitItemProvider VirtualMediaHitItemProvider { get; }
    }

    public class MediaFilterController : Zaldaro.ViewModels.FilterBar.MediaExplorer.IMediaFilterController
    {
    }

    public class MediaExplorerInputBindings : IMediaExplorerInputBindings
    {
        public static IMediaExplorerInputBindings Create(Zaldaro.Analysis.DataProviders.MediaCategories.IMediaCategoryMetadataProvider mediaCategoryMetadataProvider, Zaldaro.Analysis.DataProviders.Tags.ITagsProvider tagsProvider, Zaldaro.ViewModels.IDispatchHelper dispatchHelper) => new MediaExplorerInputBindings();
    }
}
