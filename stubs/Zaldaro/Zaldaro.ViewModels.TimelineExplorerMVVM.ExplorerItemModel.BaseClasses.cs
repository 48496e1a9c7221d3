// Stand-in for Zaldaro.ViewModels.TimelineExplorerMVVM.ExplorerItemModel.BaseClasses: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.TimelineExplorerMVVM.ExplorerItemModel.BaseClasses
{
    public class BuildEmailExplorerCommand : Zaldaro.ViewModels.Commands.IBuildEmailExplorerCommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }

    }

    public class BuildEmailExplorerProgressDetailsViewModel : Zaldaro.ViewModels.TimelineExplorerMVVM.ExplorerItemModel.BaseClasses.IBuildEmailExplorerProgressDetailsViewModel, Zaldaro.Analysis.DataProviders.PostProcessing.IBuildEmailExplorerProgressDetailsReporter
    {
    }

    public class EmailExplorerBuildStateProvider : Zaldaro.ViewModels.TimelineExplorerMVVM.ExplorerItemModel.BaseClasses.IEmailExplorerBuildStateProvider
    {
    }

    public class EmailExplorerBuilder : Zaldaro.ViewModels.TimelineExplorerMVVM.ExplorerItemModel.BaseClasses.IEmailExplorerBuilder
    {
    }

    public class EmailExplorerFactory
    {
        public EmailExplorerFactory(Zaldaro.Messaging.IMessageBus messageBus, Zaldaro.Manager.ICaseQuerier caseQuerier, Zaldaro.Messaging.IEventHandlerRunner eventHandlerRunner, Zaldaro.ViewModels.KeyBindings.IExplorerKeyBindingHelper explorerKeyBindingHelper, Zaldaro.Utilities.Timing.IIdleTracker idleTracker, Zaldaro.Artifacts.Api.Loader.IDynamicArtifactLoader dynamicArtifactLoader, Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItemLoader virtualArtifactHitItemLoader, Zaldaro.ViewModels.Explorers.ISingleItemCardsProvider<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem> singleItemCardsProvider, Zaldaro.Threading.Tasks.ICancellationTokenSourceFactory cancellationTokenSourceFactory, Zaldaro.ViewModels.TimelineExplorerMVVM.ExplorerItemModel.BaseClasses.IEmailExplorerBuilder emailExplorerBuilder, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker, Zaldaro.ViewModels.InteractionEventArgs.IEmailInteractionEventBroker emailInteractionEventBroker, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker2, Zaldaro.ViewModels.IDispatchHelper dispatchHelper, Zaldaro.ViewModels.HitViews.Email.IEmailFilterBarViewModelFactory emailFilterBarViewModelFactory, Zaldaro.Features.IFeature feature, Zaldaro.Analysis.DataProviders.IPortableCaseTracker portableCaseTracker, Zaldaro.ViewModels.MultiItemCards.ITagCardFactory tagCardFactory, Zaldaro.Analysis.DataProviders.Tags.ITagsProvider tagsProvider, Zaldaro.ViewModels.TimelineExplorerMVVM.ExplorerItemModel.BaseClasses.IBuildEmailExplorerProgressDetailsViewModel buildEmailExplorerProgressDetailsViewModel, System.Windows.Input.ICommand command, Zaldaro.Manager.MutableTagsComments.IMutableTagsCommentsSyncController mutableTagsCommentsSyncController, Zaldaro.Axiom.Services.IHelpDocumentationService helpDocumentationService, Zaldaro.ApplicationSettings.IApplicationSettings applicationSettings, Zaldaro.Controls.ViewModels.Dialogs.IDialogService dialogService, Zaldaro.Jobs.IJobsManager jobsManager, object artifactMetadataLookupHelper) { MessageBus = messageBus; CaseQuerier = caseQuerier; EventHandlerRunner = eventHandlerRunner; ExplorerKeyBindingHelper = explorerKeyBindingHelper; IdleTracker = idleTracker; DynamicArtifactLoader = dynamicArtifactLoader; VirtualArtifactHitItemLoader = virtualArtifactHitItemLoader; SingleItemCardsProvider = singleItemCardsProvider; CancellationTokenSourceFactory = cancellationTokenSourceFactory; EmailExplorerBuilder = emailExplorerBuilder; InteractionEventBroker = interactionEventBroker; EmailInteractionEventBroker = emailInteractionEventBroker; InteractionEventBroker2 = interactionEventBroker2; DispatchHelper = dispatchHelper; EmailFilterBarViewModelFactory = emailFilterBarViewModelFactory; Feature = feature; PortableCaseTracker = portableCaseTracker; TagCardFactory = tagCardFactory; TagsProvider = tagsProvider; BuildEmailExplorerProgressDetailsViewModel = buildEmailExplorerProgressDetailsViewModel; Command = command; MutableTagsCommentsSyncController = mutableTagsCommentsSyncController; HelpDocumentationService = helpDocumentationService; ApplicationSettings = applicationSettings; DialogService = dialogService; JobsManager = jobsManager; ArtifactMetadataLookupHelper = artifactMetadataLookupHelper; }
        public Zaldaro.Messaging.IMessageBus MessageBus { get; }
        public Zaldaro.Manager.ICaseQuerier CaseQuerier { get; }
        public Zaldaro.Messaging.IEventHandlerRunner EventHandlerRunner { get; }
        public Zaldaro.ViewModels.KeyBindings.IExplorerKeyBindingHelper ExplorerKeyBindingHelper { get; }
        public Zaldaro.Utilities.Timing.IIdleTracker IdleTracker { get; }
        public Zaldaro.Artifacts.Api.Loader.IDynamicArtifactLoader DynamicArtifactLoader { get; }
        public Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItemLoader VirtualArtifactHitItemLoader { get; }
        public Zaldaro.ViewModels.Explorers.ISingleItemCardsProvider<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem> SingleItemCardsProvider { get; }
        public Zaldaro.Threading.Tasks.ICancellationTokenSourceFactory CancellationTokenSourceFactory { get; }
        public Zaldaro.ViewModels.TimelineExplorerMVVM.ExplorerItemModel.BaseClasses.IEmailExplorerBuilder EmailExplorerBuilder { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IEmailInteractionEventBroker EmailInteractionEventBroker { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker2 { get; }
        public Zaldaro.ViewModels.IDispatchHelper DispatchHelper { get; }
        public Zaldaro.ViewModels.HitViews.Email.IEmailFilterBarViewModelFactory EmailFilterBarViewModelFactory { get; }
        public Zaldaro.Features.IFeature Feature { get; }
        public Zaldaro.Analysis.DataProviders.IPortableCaseTracker PortableCaseTracker { get; }
        public Zaldaro.ViewModels.MultiItemCards.ITagCardFactory TagCardFactory { get; }
        public Zaldaro.Analysis.DataProviders.Tags.ITagsProvider TagsProvider { get; }
        public Zaldaro.ViewModels.TimelineExplorerMVVM.ExplorerItemModel.BaseClasses.IBuildEmailExplorerProgressDetailsViewModel BuildEmailExplorerProgressDetailsViewModel { get; }
        public System.Windows.Input.ICommand Command { get; }
        public Zaldaro.Manager.MutableTagsComments.IMutableTagsCommentsSyncController MutableTagsCommentsSyncController { get; }
        public Zaldaro.Axiom.Services.IHelpDocumentationService HelpDocumentationService { get; }
        public Zaldaro.ApplicationSettings.IApplicationSettings ApplicationSettings { get; }
        public Zaldaro.Controls.ViewModels.Dialogs.IDialogService DialogService { get; }
        public Zaldaro.Jobs.IJobsManager JobsManager { get; }
        public object ArtifactMetadataLookupHelper { get; }
        public Zaldaro.ViewModels.Explorers.IExplorerViewModel Create() => new Zaldaro.ViewModels.Explorers.EmailExplorerViewModel(this);
    }

    public interface IBuildEmailExplorerProgressDetailsViewModel
    {
    }

    public interface IEmailExplorerBuildStateProvider
    {
    }

    public interface IEmailExplorerBuilder
    {
    }
}
