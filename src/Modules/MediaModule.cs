/*
 * Registers the media explorer, media categorization, media index and media header bar services
 * with an Autofac container. Load always registers the media builders, categorization list
 * services, context and selection services, preview factory and the media filter bar, and then the
 * header bars through LoadMcat. The explorer view model, header bar items, preview factories,
 * filter view models and media date filter services are added only when the constructor flag is
 * set. Every registration is a single instance, and many use parameter predicates so that a
 * generic constructor parameter receives a keyed or media-specific implementation. Lambdas and
 * constructors run on first resolve, not at registration, so a registration may depend on services
 * that are registered later in Load.
 */
using System.Linq;
using System.Windows.Input;

using Autofac;
using Autofac.Builder;

using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Analysis.Data.DataSets.Media;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Analysis.DataProviders.Counts;
using Zaldaro.Analysis.DataProviders.Media;
using Zaldaro.Analysis.DataProviders.MediaCategories;
using Zaldaro.Analysis.DataProviders.Tags;
using Zaldaro.ApplicationSettings;
using Zaldaro.Axiom.Model.Case.Api.Hits;
using Zaldaro.Copilot.ViewModels;
using Zaldaro.FullTextSearch.Indexing;
using Zaldaro.IEF.Examine.Modules.Cards;
using Zaldaro.Image.Categorization.Controls.Service;
using Zaldaro.Image.Categorization.Controls.Settings;
using Zaldaro.Image.Categorization.Core;
using Zaldaro.Features;
using Zaldaro.Manager;
using Zaldaro.Manager.Media;
using Zaldaro.Manager.Settings;
using Zaldaro.Media.Builder;
using Zaldaro.Media.Builder.Actions;
using Zaldaro.Media.Builder.Data;
using Zaldaro.Media.Builder.Sync;
using Zaldaro.Messaging;
using Zaldaro.Model.JobKeys;
using Zaldaro.Threading.Tasks;
using Zaldaro.Utilities.DateTimeFormat;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Commands.FindSimilarImages;
using Zaldaro.ViewModels.Cards.Factories;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.Filters;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.FilterBar.FilterOption;
using Zaldaro.ViewModels.FilterBar.FindSimilarImages;
using Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch;
using Zaldaro.ViewModels.FilterBar.MediaExplorer;
using Zaldaro.ViewModels.FilterBar.SavedFilters;
using Zaldaro.ViewModels.HeaderBar;
using Zaldaro.ViewModels.Highlighting;
using Zaldaro.ViewModels.HitItems.Artifact;
using Zaldaro.ViewModels.HitItems.Media;
using Zaldaro.ViewModels.HitViews;
using Zaldaro.ViewModels.HitViews.Media;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.JobControllers;
using Zaldaro.ViewModels.KeyBindings;
using Zaldaro.ViewModels.Media.Filters;
using Zaldaro.ViewModels.Media.Preview;
using Zaldaro.ViewModels.MediaCategories;
using Zaldaro.ViewModels.MediaCategories.Settings;
using Zaldaro.ViewModels.MultiItemCards;
using Zaldaro.ViewModels.NavigationItems;
using Zaldaro.ViewModels.ViewOptions;
using Zaldaro.ViewModels.ViewState;

using MediaSelectionService = Zaldaro.ViewModels.HitItems.Media.MediaSelectionService;

namespace Zaldaro.IEF.Examine.Modules
{
	/// <summary>
	/// Autofac module whose constructor flag decides whether the explorer-only registrations are
	/// added, so one module covers both configurations.
	/// </summary>
	internal class MediaModule : Module
	{
		/// <summary>
		/// Key for the case-aware categorization list service. The metadata provider factory in
		/// Load resolves by this key, so it receives that service and not the unkeyed
		/// MediaCategorizationListService.
		/// </summary>
		public const string CorporateAwareMediaCategorizationListService = "CorporateAwareMediaCategorizationListService";
		public const string MediaHeaderBarControllerKey                  = "MediaHeaderBar";
		/// <summary>
		/// Read by Load and captured by the filter bar factory lambda, so the value seen at resolve
		/// time is the one given at construction.
		/// </summary>
		private readonly bool _isLawEnforcementFeaturesEnabled;

		public MediaModule(bool isLawEnforcementFeaturesEnabled)
		{
			_isLawEnforcementFeaturesEnabled = isLawEnforcementFeaturesEnabled;
		}

		/// <summary>
		/// Autofac calls this when the module is registered with a ContainerBuilder. It only
		/// records registrations, and nothing is constructed until a service is resolved.
		/// </summary>
		protected override void Load(ContainerBuilder builder)
		{
			// With the flag off, the explorer view model, header bar items, preview factories and
			// media filter view models are not registered. The header bars' keyed item collections
			// then resolve empty.
			if(_isLawEnforcementFeaturesEnabled)
			{
				LoadMediaExplorer(builder);
				LoadMediaExplorerFilterBar(builder);
				LoadMediaBarMisc(builder);
			}

			// Provides the optional media builders, if they exist.
			builder.RegisterType<OptionalMediaBuilderProvider>()
				.As<IOptionalMediaBuilderProvider>()
				.SingleInstance();

			// Provides the index field factory
			builder.RegisterType<IndexFieldFactory>()
					.As<IIndexFieldFactory>()
					.SingleInstance();

			// Provides the factory for media hit builder actions
			builder.RegisterType<MediaHitBuilderActionFactory>()
					.As<IMediaHitBuilderActionFactory>()
					.SingleInstance();

			// Provides a factory for creating data caches
			builder.RegisterType<DataCacheFactory>()
					.As<IDataCacheFactory>()
					.SingleInstance();

			builder.RegisterType<PhotoDnaSettingsService>()
				.As<IPhotoDnaSettingsService>()
				.SingleInstance();

			builder.RegisterType<MediaHitsBuilder>()
				.As<IMediaHitsBuilder>()
				.SingleInstance();

			// Builds and saves media index files
			builder.RegisterType<MediaIndexSyncController>()
				.As<IMediaIndexSyncController>()
				.SingleInstance();

			// Provides access to enabled media categories
			builder.RegisterType<MediaCategorizationListService>()
				.As<IMediaCategorizationListService>()
				.SingleInstance();

			// Provides access to enabled media categories (case aware)
			builder.RegisterType<Zaldaro.ViewModels.MediaCategories.Settings.CorporateAwareMediaCategorizationListService>()
				.Keyed<IMediaCategorizationListService>(CorporateAwareMediaCategorizationListService)
				.SingleInstance();

			// Provides media category metadata.
			builder.Register(c =>
			{
				// The case-aware service is chosen by key here. Resolving
				// IMediaCategorizationListService without a key would return the plain
				// MediaCategorizationListService registered above.
				var mediaCategorizationListService = c.ResolveKeyed<IMediaCategorizationListService>(CorporateAwareMediaCategorizationListService);
				return new MediaCategoryMetadataProvider(mediaCategorizationListService);
			})
				.As<IMediaCategoryMetadataProvider>()
				.SingleInstance();

			// Provides settings menu pages for configuring settings of all media category related settings.
			builder.RegisterType<Zaldaro.ViewModels.MediaCategories.Settings.MediaCategoriesSettingsTabFactory>()
					.As<IMediaCategoriesSettingsTabFactory>()
					.SingleInstance();

			// Provides access to media category related global settings.
			builder.RegisterType<Zaldaro.ViewModels.MediaCategories.Settings.MediaCategorySettingService>()
					.As<IMediaCategorySettingService>()
					.SingleInstance();

			// Provides access to media category related settings.
			builder.RegisterType<MediaCategorySettingsProvider>()
					.As<IMediaCategorySettingsProvider>()
					.SingleInstance();

			// Each predicate matches a constructor parameter by type alone and supplies a keyed
			// instance: the no-build switch broker, the media explorer job key and the media
			// reprocess index manager. Unmatched parameters are resolved normally.
			builder.RegisterType<BuildMediaExplorerCommand>()
				.As<IBuildMediaExplorerCommand>()
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IInteractionEventBroker),
					(_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToMediaExplorerNoBuild))
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IJobTypeKey),
					(_, ctx) => ctx.ResolveKeyed<IJobTypeKey>(JobsModule.JobTypeKeys.MediaExplorerJobKey))
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IReprocessIndexManager),
					(_, ctx) => ctx.ResolveKeyed<IReprocessIndexManager>(LuceneModule.IndexTypes.Media))
				.SingleInstance();

			builder.RegisterType<SaveUserDefinedMediaCategoriesDialogFactory>()
				.As<ISaveUserDefinedMediaCategoriesDialogFactory>()
				.SingleInstance();

			builder.RegisterType<SaveMediaCategoriesService>()
				.As<ISaveMediaCategoriesService>()
				.SingleInstance();

			// The predicate checks only the parameter type, so every ICommand parameter of this
			// constructor receives the same keyed export command.
			builder.RegisterType<DualMediaCategoryStepFactory>()
				.As<Image.Categorization.Controls.ViewModel.IMediaCategoryStepFactory>()
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(ICommand),
					(_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ExportCommandType.ProjectVicExport))
				.SingleInstance();

			builder.RegisterType<DualSaveMediaCategoriesFactory>()
				.As<Image.Categorization.Controls.ViewModel.ISaveMediaCategoriesFactory>()
				.SingleInstance();

			builder.RegisterType<AvailableMediaStackValueProvider>()
				.As<IAvailableMediaStackValueProvider>()
				.SingleInstance();

			builder.RegisterType<MediaContextProvider>()
				.As<IMediaContextProvider>()
				.SingleInstance();

			builder.RegisterType<MediaIndexStatusProvider>()
				.As<IMediaIndexStatusProvider>()
				.SingleInstance();

			builder.RegisterType<MediaCategoryManagerCache>()
				.As<IMediaCategoryManagerCache>()
				.SingleInstance();

			builder.RegisterType<MediaCategoryListImportExportService>()
				.As<IMediaCategoryListImportExportService>()
				.SingleInstance();

			// Manages Media selection between original and active/saved lists
			builder.RegisterType<MediaSelectionService>()
				.As<IMediaSelectionService>()
				.SingleInstance();

			// Keeps track of currently built Context for Media
			builder.RegisterType<MediaContextManager>()
				.As<IMediaContextManager>()
				.SingleInstance();

			// Many registrations below bind a generic IContextUpdater parameter to this singleton,
			// so the keyword search and the media filters all share one updater instance.
			builder.RegisterType<MediaContextUpdater>()
				.As<IMediaContextUpdater>()
				.SingleInstance();

			// Provides loading of hit item states for Media which need to be VirtualMediaHitItem's
			builder.RegisterType<VirtualMediaHitItemProvider>()
				.As<IVirtualMediaHitItemProvider>()
				.SingleInstance();

			// Pairs messages pushed to the MCAT message bus with the appropriate classes
			builder.RegisterType<MediaCategoriesMessageBusClient>()
				.As<IMessageBusClient>()
				.SingleInstance();
			// Registered under two services with SingleInstance, so resolving either service from
			// this registration yields the same object.
			builder.RegisterType<MediaExplorerArtifactFilterOptionsProvider>()
				.Keyed<IArtifactFilterOptionProvider>(ModuleHelper.Explorer.Media)
				.As<IMessageBusClient>()
				.SingleInstance();
			// The IContextUpdater parameter gets the media context updater. The media filter bar
			// factory below resolves this search by the same media key.
			builder.RegisterType<GlobalMediaExplorerKeywordSearch>()
				.Keyed<IGlobalKeywordSearch>(ModuleHelper.Explorer.Media)
				.As<IMessageBusClient>()
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IContextUpdater),
					(_, ctx) => ctx.Resolve<IMediaContextUpdater>())
				.SingleInstance();
			// The filter bar is built by hand because two constructor arguments are nulls, one
			// ICommand and one ICopilotOptionsCommand, whose casts fix the static type of each
			// null. The feature is resolved by its string key and the keyword search by the media
			// key.
			builder.Register(ctx =>
			{
				var filterBar = new FilterBarViewModel(
					ctx.Resolve<IMediaContextUpdater>(),
					ctx.ResolveKeyed<IGlobalKeywordSearch>(ModuleHelper.Explorer.Media),
					ctx.ResolveKeyed<IFeature>("ExamineFullFeature"),
					ctx.Resolve<IEventHandlerRunner>(),
					ctx.Resolve<ILicensedRelayCommandFactory>(),
					(ICommand)null,
					ctx.Resolve<ISavedFiltersViewModel>(),
					(ICopilotOptionsCommand)null,
					ctx.Resolve<IFeatureManager>(),
					ctx.Resolve<IPortableCaseTracker>());
				// Filters are added only under the same flag that runs LoadMediaExplorerFilterBar,
				// which is where the media-keyed IFilterViewModel registrations come from. The
				// collection holds every filter registered under that key, in registration order.
				if(_isLawEnforcementFeaturesEnabled)
				{
					filterBar.AddFilters(ctx.ResolveKeyed<System.Collections.Generic.IEnumerable<IFilterViewModel>>(ModuleHelper.Explorer.Media));
				}
				return filterBar;
			})
				.Keyed<IFilterBarViewModel>(ModuleHelper.Explorer.Media)
				.SingleInstance();

			builder.RegisterType<MediaExplorerBuildStateProvider>()
				.As<IMediaExplorerBuildStateProvider>()
				.SingleInstance();

			// The ICommand parameter receives the IBuildMediaExplorerCommand singleton, so that
			// type must be assignable to ICommand. The broker parameter gets the
			// switch-to-artifact broker.
			builder.RegisterType<MediaExplorerBuilder>()
				.As<IMediaExplorerBuilder>()
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(ICommand),
					(_, ctx) => ctx.Resolve<IBuildMediaExplorerCommand>())
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IInteractionEventBroker),
					(_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
				.SingleInstance();

			// Provides preview for Media
			builder.RegisterType<MediaPreviewFactory>()
				.As<IMediaPreviewFactory>()
				.SingleInstance();
			// Keyed to the artifact explorer. The media-keyed MediaPreviewViewModel in
			// LoadMediaExplorer is a separate registration, so each explorer gets its own
			// instance.
			builder.RegisterType<MediaPreviewViewModel>()
				.Keyed<IMediaPreviewViewModel>(ModuleHelper.Explorer.Artifact)
				.SingleInstance();

			// Header bars and their controllers are registered whatever the flag is. Only their
			// items depend on it.
			LoadMcat(builder);
		}

		/// <summary>
		/// Registers a thumbnail header bar and a media header bar. Each one is paired by key with
		/// its own data controller, goal item controller and item collection.
		/// </summary>
		private void LoadMcat(ContainerBuilder builder)
		{
			builder.RegisterType<OfficerWellnessReminderController>()
				.As<IOfficerWellnessReminderController>()
				.SingleInstance();

			// A singleton, so the media goal item controller and the media header bar below
			// receive this same instance.
			builder.RegisterType<MediaHeaderBarDataController>()
				.Keyed<IHeaderBarDataController>(ModuleHelper.Explorer.Media)
				.SingleInstance();

			// One thumbnail-keyed instance that also serves as a message bus client.
			builder.RegisterType<ThumbnailHeaderBarDataController>()
				.Keyed<IHeaderBarDataController>(ModuleHelper.View.Thumbnail)
				.As<IMessageBusClient>()
				.SingleInstance();

			builder.RegisterType<MediaCategorizationOfficerWellnessController>()
				.As<IMediaCategorizationOfficerWellnessController>()
				.SingleInstance();

			builder.RegisterType<Zaldaro.ViewModels.MediaCategories.Settings.MediaCategoriesSettingsDialogFactory>()
				.As<IMediaCategoriesSettingsDialogFactory>()
				.SingleInstance();

			builder.RegisterType<ThumbnailGoalItemController>()
				.Keyed<IMediaCategoryHeaderBarGoalItemController>(ModuleHelper.View.Thumbnail)
				.As<IMessageBusClient>()
				.SingleInstance();
			// The IHeaderBarDataController parameter is bound to the media-keyed controller, so
			// this controller and the media header bar share one data controller.
			builder.RegisterType<MediaGoalItemController>()
				.Keyed<IMediaCategoryHeaderBarGoalItemController>(ModuleHelper.Explorer.Media)
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IHeaderBarDataController),
					(_, ctx) => ctx.ResolveKeyed<IHeaderBarDataController>(ModuleHelper.Explorer.Media))
				.As<IMessageBusClient>()
				.SingleInstance();

			// MediaCategoryHeaderBar is registered twice under different keys, and each
			// registration yields its own singleton. This one takes the thumbnail-keyed data
			// controller and every header bar item registered under the thumbnail key.
			builder.RegisterType<MediaCategoryHeaderBar>()
				.Keyed<IHeaderBar>(ModuleHelper.View.Thumbnail)
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IHeaderBarDataController),
					(_, ctx) => ctx.ResolveKeyed<IHeaderBarDataController>(ModuleHelper.View.Thumbnail))
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(System.Collections.Generic.IEnumerable<IMediaCategoryHeaderBarItem>),
					(_, ctx) => ctx.ResolveKeyed<System.Collections.Generic.IEnumerable<IMediaCategoryHeaderBarItem>>(ModuleHelper.View.Thumbnail))
				.As<IMessageBusClient>()
				.SingleInstance();

			// The same type under the media key. Changing this registration's parameters leaves
			// the thumbnail header bar untouched.
			builder.RegisterType<MediaCategoryHeaderBar>()
				.Keyed<IHeaderBar>(ModuleHelper.Explorer.Media)
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IHeaderBarDataController),
					(_, ctx) => ctx.ResolveKeyed<IHeaderBarDataController>(ModuleHelper.Explorer.Media))
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(System.Collections.Generic.IEnumerable<IMediaCategoryHeaderBarItem>),
					(_, ctx) => ctx.ResolveKeyed<System.Collections.Generic.IEnumerable<IMediaCategoryHeaderBarItem>>(ModuleHelper.Explorer.Media))
				.As<IMessageBusClient>()
				.SingleInstance();
		}

		/// <summary>
		/// Runs only when the flag is set. It first registers the header bar items and preview
		/// factories through the two helpers, then the explorer services and the hand-built view
		/// model.
		/// </summary>
		private void LoadMediaExplorer(ContainerBuilder builder)
		{
			LoadMCatHeaderBarItems(builder);
			LoadMediaPreviewFactories(builder);

			builder.RegisterType<MediaIndexSyncControllerMessageBusClient>()
				.As<IMessageBusClient>()
				.SingleInstance();

			// Reachable only as a message bus client. It gets the SwitchToMediaExplorer broker,
			// not the NoBuild broker that BuildMediaExplorerCommand receives.
			builder.RegisterType<MediaExplorerJobController>()
				.As<IMessageBusClient>()
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IInteractionEventBroker),
					(_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToMediaExplorer))
				.SingleInstance();

			// One singleton serves both interfaces, so the instance MediaExplorerViewModel
			// receives is also the one exposed as a message bus client.
			builder.RegisterType<MediaStackFieldMessageBusClient>()
				.As<IMediaStackFieldMessageBusClient>()
				.As<IMessageBusClient>()
				.SingleInstance();

			builder.RegisterType<MediaFilterController>()
				.As<IMediaFilterController>()
				.SingleInstance();

			builder.RegisterType<MediaExplorerNavigationViewModel>()
				.Keyed<INavigationViewOption>(ModuleHelper.Explorer.Media)
				.SingleInstance();

			builder.RegisterType<MediaPictureLoader>()
				.As<IMediaPictureLoader>()
				.SingleInstance();

			builder.RegisterType<MediaHitItemLoader>()
				.As<IMediaHitItemLoader>()
				.SingleInstance();

			builder.RegisterType<MediaListToVirtualHitItemConverter>()
				.As<IMediaListToVirtualHitItemConverter>()
				.SingleInstance();

			// As with the stack field client, a single instance backs both the name provider and
			// the bus client.
			builder.RegisterType<MediaGroupToNameProvider>()
				.As<IMediaGroupToNameProvider>()
				.As<IMessageBusClient>()
				.SingleInstance();

			// The media-keyed preview view model that MediaExplorerViewModel resolves by the same
			// key.
			builder.RegisterType<MediaPreviewViewModel>()
				.Keyed<IMediaPreviewViewModel>(ModuleHelper.Explorer.Media)
				.SingleInstance();

			builder.RegisterType<DuplicateMediaHitItemsProvider>()
				.As<IDuplicateMediaHitItemsProvider>()
				.SingleInstance();

			builder.RegisterType<DuplicateMediaHitItemsViewModel>()
				.As<IDuplicateMediaHitItemsViewModel>()
				.SingleInstance();

			builder.RegisterType<MediaExplorerPageSizeSelectorViewModel>()
				.As<IMediaExplorerPageSizeSelectorViewModel>()
				.SingleInstance();

			// Built through the static Create method from the metadata provider, tags provider and
			// dispatch helper, not through a constructor. The result is one shared bindings
			// instance.
			builder.Register(ctx => MediaExplorerInputBindings.Create(
					ctx.Resolve<IMediaCategoryMetadataProvider>(),
					ctx.Resolve<ITagsProvider>(),
					ctx.Resolve<IDispatchHelper>()))
				.As<IMediaExplorerInputBindings>()
				.SingleInstance();

			// Built by hand because several arguments are keyed resolves or an empty view
			// state list. The argument order must follow the MediaExplorerViewModel
			// constructor.
			builder.Register(ctx => new MediaExplorerViewModel(
					ctx.ResolveKeyed<INavigationViewOption>(ModuleHelper.Explorer.Media),
					ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Media),
					ctx.ResolveKeyed<IHeaderBar>(ModuleHelper.Explorer.Media),
					Enumerable.Empty<IViewStateManager>(),
					ctx.Resolve<IMediaContextUpdater>(),
					ctx.ResolveKeyed<ISingleItemCardsProvider<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Media),
					ctx.ResolveKeyed<IMultiItemCardFactory<IScanArtifactRecord>[]>(MultiItemCardFactoryModule.CardFactory.MediaExplorerMeta),
					ctx.Resolve<IEventHandlerRunner>(),
					ctx.Resolve<IArtifactExportWizardCommand>(),
					ctx.Resolve<ISaveDocumentsCommand>(),
					ctx.ResolveKeyed<ICommand>("MediaHitRelatedArtifactsCommandKey"),
					ctx.ResolveKeyed<ICommand>("OpenLocationInExternalAppCommandKey"),
					ctx.Resolve<IFindSimilarContainer>(),
					ctx.Resolve<ICancellationTokenSourceFactory>(),
					ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.RefreshDetailsCard),
					ctx.Resolve<IMessageBus>(),
					ctx.Resolve<ICaseQuerier>(),
					ctx.Resolve<IExplorerKeyBindingHelper>(),
					ctx.Resolve<IMediaExplorerInputBindings>(),
					ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"),
					ctx.Resolve<IMediaHitItemLoader>(),
					ctx.Resolve<IVirtualArtifactHitItemLoader>(),
					ctx.Resolve<IShowDefaultPreviewCommand>(),
					ctx.Resolve<IViewDropDownFactory>(),
					ctx.Resolve<IMediaContextProvider>(),
					ctx.Resolve<IMediaSelectionService>(),
					ctx.Resolve<IMediaListToVirtualHitItemConverter>(),
					ctx.Resolve<IFindSimilarHelper>(),
					ctx.Resolve<IMediaGroupToNameProvider>(),
					ctx.Resolve<IDateTimeFormatProvider>(),
					ctx.ResolveKeyed<IMediaPreviewViewModel>(ModuleHelper.Explorer.Media),
					ctx.Resolve<IDuplicateMediaHitItemsViewModel>(),
					ctx.Resolve<IMediaExplorerBuilder>(),
					ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToMediaExplorer),
					ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToMediaExplorerNoBuild),
					ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact),
					ctx.Resolve<IMediaCategorySettingsProvider>(),
					ctx.Resolve<IMediaExplorerPageSizeSelectorViewModel>(),
					ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.FocusOnItemsEvent),
					ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.RefreshSourceStream),
					ctx.Resolve<IMediaStackFieldMessageBusClient>(),
					ctx.Resolve<IVirtualMediaHitItemProvider>()))
				.Keyed<IExplorerViewModel>(ModuleHelper.Explorer.Media)
				.As<IMessageBusClient>()
				.SingleInstance();
		}

		/// <summary>
		/// Every item except the goal item carries both the media and thumbnail keys in one
		/// registration, so both header bars share a single instance of it.
		/// </summary>
		private void LoadMCatHeaderBarItems(ContainerBuilder builder)
		{
			builder.RegisterType<IllegalContentSettingsBarItem>()
				.Keyed<IMediaCategoryHeaderBarItem>(ModuleHelper.Explorer.Media)
				.Keyed<IMediaCategoryHeaderBarItem>(ModuleHelper.View.Thumbnail)
				.SingleInstance();

			builder.RegisterType<MediaCategoryHeaderBarSoundLevelItem>()
				.Keyed<IMediaCategoryHeaderBarItem>(ModuleHelper.Explorer.Media)
				.Keyed<IMediaCategoryHeaderBarItem>(ModuleHelper.View.Thumbnail)
				.SingleInstance();

			// This item and the reminder settings item below both receive the media categories
			// manage-settings command for their ICommand parameter.
			builder.RegisterType<MediaCategoryTimerHeaderBarItem>()
				.Keyed<IMediaCategoryHeaderBarItem>(ModuleHelper.Explorer.Media)
				.Keyed<IMediaCategoryHeaderBarItem>(ModuleHelper.View.Thumbnail)
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(ICommand),
					(_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ManageSettingsCommandType.MediaCategories))
				.SingleInstance();

			builder.RegisterType<MediaCategoryOpenReminderSettingsBarItem>()
				.Keyed<IMediaCategoryHeaderBarItem>(ModuleHelper.Explorer.Media)
				.Keyed<IMediaCategoryHeaderBarItem>(ModuleHelper.View.Thumbnail)
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(ICommand),
					(_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ManageSettingsCommandType.MediaCategories))
				.SingleInstance();

			// The goal item has one registration per key, so each instance gets the goal item
			// controller of its own key: the thumbnail controller here and the media controller
			// below.
			builder.RegisterType<MediaCategoryHeaderBarCategorizationGoalItem>()
				.Keyed<IMediaCategoryHeaderBarItem>(ModuleHelper.View.Thumbnail)
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IMediaCategoryHeaderBarGoalItemController),
					(_, ctx) => ctx.ResolveKeyed<IMediaCategoryHeaderBarGoalItemController>(ModuleHelper.View.Thumbnail))
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(ICommand),
					(_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ManageSettingsCommandType.MediaCategories))
				.SingleInstance();

			builder.RegisterType<MediaCategoryHeaderBarCategorizationGoalItem>()
				.Keyed<IMediaCategoryHeaderBarItem>(ModuleHelper.Explorer.Media)
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IMediaCategoryHeaderBarGoalItemController),
					(_, ctx) => ctx.ResolveKeyed<IMediaCategoryHeaderBarGoalItemController>(ModuleHelper.Explorer.Media))
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(ICommand),
					(_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ManageSettingsCommandType.MediaCategories))
				.SingleInstance();
		}

		/// <summary>
		/// Three registrations share the IPreviewFactory service. Resolving a collection yields all
		/// three in registration order, while resolving a single IPreviewFactory yields the last
		/// one, the picture factory.
		/// </summary>
		private void LoadMediaPreviewFactories(ContainerBuilder builder)
		{
			// Provides preview for Media
			builder.RegisterType<VideoMediaPreviewFactory>().As<IPreviewFactory>().SingleInstance();
			builder.RegisterType<AnimatedMediaPreviewFactory>().As<IPreviewFactory>().SingleInstance();
			builder.RegisterType<PictureMediaPreviewFactory>().As<IPreviewFactory>().SingleInstance();
		}

		/// <summary>
		/// Registers the media filter view models that the filter bar factory in Load adds. Each
		/// one swaps generic constructor dependencies, mainly IContextUpdater, for media-keyed or
		/// media-specific ones.
		/// </summary>
		private void LoadMediaExplorerFilterBar(ContainerBuilder builder)
		{
			LoadMediaBarMisc(builder);

			// The evidence filter factory comes from the media-keyed
			// MediaExplorerEvidenceFilterFactory registered in LoadMediaBarMisc.
			builder.RegisterType<EvidenceFilterViewModel>()
				.Keyed<IFilterViewModel>(ModuleHelper.Explorer.Media)
				.As<IMessageBusClient>()
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IContextUpdater),
					(_, ctx) => ctx.Resolve<IMediaContextUpdater>())
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IEvidenceFilterFactory),
					(_, ctx) => ctx.ResolveKeyed<IEvidenceFilterFactory>(ModuleHelper.Explorer.Media))
				.SingleInstance();

			builder.RegisterType<ArtifactFilterViewModel>()
				.Keyed<IFilterViewModel>(ModuleHelper.Explorer.Media)
				.As<IMessageBusClient>()
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IContextUpdater),
					(_, ctx) => ctx.Resolve<IMediaContextUpdater>())
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IArtifactFilterOptionProvider),
					(_, ctx) => ctx.ResolveKeyed<IArtifactFilterOptionProvider>(ModuleHelper.Explorer.Media))
				.SingleInstance();

			// The explorer option is a fixed value, not a resolved service. The builder and the
			// absolute and relative date view models come from LoadMediaBarMisc under the media
			// key.
			builder.RegisterType<DateRangeFilterViewModel>()
				.Keyed<IFilterViewModel>(ModuleHelper.Explorer.Media)
				.As<IMessageBusClient>()
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(DefaultExplorerOption),
					(_, __) => DefaultExplorerOption.MediaExplorer)
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IDateTimeFilterBuilder),
					(_, ctx) => ctx.ResolveKeyed<IDateTimeFilterBuilder>(ModuleHelper.Explorer.Media))
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IDateTimeFilterViewModel),
					(_, ctx) => ctx.ResolveKeyed<IDateTimeFilterViewModel>(ModuleHelper.Explorer.Media))
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IRelativeDateTimeFilterViewModel),
					(_, ctx) => ctx.ResolveKeyed<IRelativeDateTimeFilterViewModel>(ModuleHelper.Explorer.Media))
				.SingleInstance();

			// Tag and comment counts come from the media-specific count providers, bound to the
			// generic ITagCountProvider and ICommentCountProvider parameters.
			builder.RegisterType<TagsFilterViewModel>()
				.Keyed<IFilterViewModel>(ModuleHelper.Explorer.Media)
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IContextUpdater),
					(_, ctx) => ctx.Resolve<IMediaContextUpdater>())
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(ITagCountProvider),
					(_, ctx) => ctx.Resolve<IMediaTagCountProvider>())
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(ICommentCountProvider),
					(_, ctx) => ctx.Resolve<IMediaCommentCountProvider>())
				.SingleInstance();

			// Highlighting uses the artifact-keyed provider and translator. The translator is
			// resolved as IFilterOptionToHighlighterTranslator but handed to a parameter of the
			// generic tuple translator type, so the resolved object must be assignable to that
			// type or construction fails.
			builder.RegisterType<KeywordListFilterViewModel>()
				.Keyed<IFilterViewModel>(ModuleHelper.Explorer.Media)
				.As<IMessageBusClient>()
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IMutableHighlighterProvider),
					(_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Artifact))
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IHighlighterTranslator<System.Tuple<string, System.Collections.Generic.IEnumerable<IFilterOption>>>),
					(_, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.Artifact))
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IContextUpdater),
					(_, ctx) => ctx.Resolve<IMediaContextUpdater>())
				.SingleInstance();

			// Keyed both as its concrete type and as IFilterViewModel, so resolving the
			// media-keyed DynamicFilterViewModel returns the instance in the media filter
			// collection. Two parameters share the translator type, so the predicates also check
			// the parameter name, and renaming either constructor parameter stops its match.
			builder.RegisterType<DynamicFilterViewModel>()
				.Keyed<DynamicFilterViewModel>(ModuleHelper.Explorer.Media)
				.Keyed<IFilterViewModel>(ModuleHelper.Explorer.Media)
				.As<IMessageBusClient>()
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IMutableHighlighterProvider),
					(_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Artifact))
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IFilterOptionToHighlighterTranslator) && pi.Name == "highlighterTranslator",
					(_, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.Artifact))
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IFilterOptionToHighlighterTranslator) && pi.Name == "sourceHighlighterTranslator",
					(_, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.ArtifactSource))
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IContextUpdater),
					(_, ctx) => ctx.Resolve<IMediaContextUpdater>())
				.SingleInstance();

			// Provides the ViewModel and View for the FindSimilarImages Filter
			builder.RegisterType<FindSimilarImagesFilterMediaExplorerViewModel>()
				.Keyed<IFilterViewModel>(ModuleHelper.Explorer.Media)
				.As<IMessageBusClient>()
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IContextUpdater),
					(_, ctx) => ctx.Resolve<IMediaContextUpdater>())
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "findSimilarImagesCommand",
					(_, ctx) => ctx.ResolveKeyed<ICommand>("FindSimilarExternalImageCommand"))
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "showExternalPicturePopupCommand",
					(_, ctx) => ctx.ResolveKeyed<ICommand>("ShowExternalPicturePopupCommandKey"))
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IFindSimilarImagesFilterService),
					(_, ctx) => ctx.Resolve<IMediaExplorerFindSimilarService>())
				.SingleInstance();
		}

		/// <summary>
		/// Registers the media date-time builder, the date view models, the artifact option
		/// provider and the evidence filter factory. The date range, artifact and evidence filters
		/// resolve these by the media key.
		/// </summary>
		private void LoadMediaBarMisc(ContainerBuilder builder)
		{
			// Handles DateFilters for Media
			builder.RegisterType<MediaExplorerDateTimeFilterBuilder>()
					.Keyed<IDateTimeFilterBuilder>(ModuleHelper.Explorer.Media)
					.WithParameter(
						(pi, _) => pi.ParameterType == typeof(IContextUpdater),
						(_, ctx) => ctx.Resolve<IMediaContextUpdater>())
					.SingleInstance();
			// Media-keyed absolute date view model that the date range filter receives.
			builder.RegisterType<DateTimeFilterViewModel>()
				.Keyed<IDateTimeFilterViewModel>(ModuleHelper.Explorer.Media)
				.As<IMessageBusClient>()
				.SingleInstance();
			// The relative date filter takes the date-time getter keyed for artifacts even under
			// the media key.
			builder.RegisterType<RelativeDateTimeFilterViewModel>()
				.Keyed<IRelativeDateTimeFilterViewModel>(ModuleHelper.Explorer.Media)
				.As<IMessageBusClient>()
				.WithParameter(
					(pi, _) => pi.ParameterType == typeof(IDateTimeGetter),
					(_, ctx) => ctx.ResolveKeyed<IDateTimeGetter>("DateTimeGetterArtifact"))
				.SingleInstance();

			builder.RegisterType<MediaExplorerArtifactFilterOptionsProvider>()
					.Keyed<IArtifactFilterOptionProvider>(ModuleHelper.Explorer.Media)
					.As<IMessageBusClient>()
					.SingleInstance();

			// Media-keyed evidence filter factory passed to EvidenceFilterViewModel.
			builder.RegisterType<MediaExplorerEvidenceFilterFactory>()
					.Keyed<IEvidenceFilterFactory>(ModuleHelper.Explorer.Media)
					.SingleInstance();
		}
	}
}
