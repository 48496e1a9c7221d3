/*
 * Registers with Autofac the view models and helpers behind the hit views: artifact row, column,
 * classic, thumbnail, world map, route, histogram and conversation views, plus the file-system row
 * and column views. Load first calls RegisterDropDowns and RegisterHistogramComponents, then
 * registers each view model as a singleton. Most constructor arguments are picked by parameter
 * type, and sometimes by name, from keyed registrations made elsewhere. Resolution happens only
 * when the container builds an instance, so keyed services only need to exist by then, not in any
 * order. The DropdownKey and ViewModelKey values link registrations here to the places that
 * consume them.
 */
using Autofac;
using HighlighterExplorerKey = Zaldaro.IEF.Examine.Modules.UiModule.HighlighterExplorer;
using DataSets = Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Analysis.DataProviders.MapMarkers;
using Zaldaro.Localization;
using Zaldaro.Messaging;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Exporting;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.FilterBar.ColumnFilterFactories;
using Zaldaro.ViewModels.Highlighting;
using Zaldaro.ViewModels.HitItems.Media;
using Zaldaro.ViewModels.HitViews;
using Zaldaro.ViewModels.HitViews.Histogram;
using Zaldaro.ViewModels.HitViews.Route;
using Zaldaro.ViewModels.HitViews.Route.MapMarkers;
using Zaldaro.ViewModels.HitViews.Route.RouteSettingsWizard;
using Zaldaro.ViewModels.HitViews.Route.RoutesList;
using Zaldaro.ViewModels.HitViews.WorldMap;
using Zaldaro.ViewModels.Media.Preview;
using Zaldaro.ViewModels.ViewOptionDetails;
using Zaldaro.ViewModels.ViewOptions;
using Zaldaro.ViewModels.ViewOptions.DropdownOptions;
using Zaldaro.ViewModels.ViewState;
using Zaldaro.Views.Wpf;
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Input;
using Zaldaro.Controls.Wpf.Dialogs;
using Zaldaro.Controls.ViewModels.Dialogs;
namespace Zaldaro.IEF.Examine.Modules.ViewRelatedModules
{
    using Cards = Zaldaro.ViewModels.Cards;

    /// <summary>
    /// Autofac module. Every registration in Load uses SingleInstance, so each registration yields
    /// one shared instance per container. A type registered twice with different parameters, such
    /// as ArtifactColumnViewModel, yields two distinct instances.
    /// </summary>
    internal class HitViewsModule : Module
    {
        /// <summary>
        /// Keys for the dropdown view models built in RegisterDropDowns. The view model
        /// registrations in Load resolve dropdowns by these keys, so renaming or removing a member
        /// breaks both sides together.
        /// </summary>
        public enum DropdownKey
        {
            /// <summary>
            /// Four sort options (category, date/time, item, type). The ViewModelKey.Row artifact
            /// row view resolves this one.
            /// </summary>
            MultiArtifactColumn,
            /// <summary>
            /// A single date/time sort option. Only the ViewModelKey.WorldMapRow artifact row view
            /// resolves this one.
            /// </summary>
            MultiArtifactDateTime,
            /// <summary>
            /// Zoom dropdown with small, medium and large options. It is passed to the thumbnail
            /// view as its zoomOptions argument.
            /// </summary>
            ThumbnailZoom,
            /// <summary>
            /// Built by the container as a SortingDropdownViewModel rather than from a fixed option
            /// array. It is passed to the thumbnail view as sortOptions.
            /// </summary>
            ThumbnailSorting
        }

        /// <summary>
        /// Keys used to tell apart registrations of the same concrete type. Only Row and
        /// WorldMapRow are used as keys in this module.
        /// </summary>
        public enum ViewModelKey
        {
            ClassicMultiArtifact,
            ColumnMultiArtifact,
            ColumnSingleArtifact,
            /// <summary>
            /// The artifact row view registered as an IViewOption. It has the four-option sort
            /// dropdown and false as its bool argument.
            /// </summary>
            Row,
            /// <summary>
            /// The artifact row view used inside the world map and route views. It is not exposed
            /// as an IViewOption, and it gets true as its bool argument plus the date/time-only
            /// dropdown.
            /// </summary>
            WorldMapRow
        }

        /// <summary>
        /// Shared by the MultiArtifactColumn and MultiArtifactDateTime dropdowns, so both carry the
        /// same automation id.
        /// </summary>
        public const string RowSortDropdownAutomationId = "RowViewSortDropdown";
        public const string ThumbnailViewDropdownAutomationId = "ZoomDropdown";
        public const string ThumbnailSortingDropdownAutomationId = "ThumbnailViewSortDropdown";
        /// <summary>
        /// Used by both the multi-artifact column view and the multi-artifact column route view, so
        /// telemetry from the two carries the same name.
        /// </summary>
        public const string MultiArtifactColumnTelemetryName = "Column/Multi artifact column view";
        public const string MultiArtifactClassicTelemetryName = "Classic/Multi artifact column view";
        public const string SingleArtifactColumnTelemetryName = "Column/Single artifact column view";
        public const string SingleArtifactClassicTelemetryName = "Classic/Single artifact column view";

        /// <inheritdoc />
        protected override void Load(ContainerBuilder builder)
        {
            // Dropdown and histogram registrations are kept in helper methods. Their keys are only
            // looked up when an instance is resolved, so calling them before or after the view
            // models makes no difference.
            RegisterDropDowns(builder);
            RegisterHistogramComponents(builder);

            // One singleton serves both interfaces. Code that enumerates IMessageBusClient gets
            // the same object that ICustomMapMarkerService consumers hold.
            builder.RegisterType<CustomMapMarkerService>().As<ICustomMapMarkerService>().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<CustomMapMarkerViewModelProvider>().As<ICustomMapMarkerViewModelProvider>().SingleInstance();

            // The world-map variant of the row view. Each ResolvedParameter predicate matches
            // constructor parameters by type, and the ICommand ones also by name. If a constructor
            // parameter is renamed, its predicate stops matching and Autofac falls back to plain
            // type resolution for it. The bool predicate matches every bool parameter, so a second
            // bool would also receive true. WorldMapViewModel and RouteViewModel both resolve this
            // key and so share this one instance.
            builder.RegisterType<ArtifactRowViewModel>()
                .As<IMessageBusClient>()
                .Keyed<IArtifactRowViewOption>(ViewModelKey.WorldMapRow)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(HighlighterExplorerKey.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(DataSets.IContextUpdater), (_, ctx) => ctx.ResolveKeyed<DataSets.IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(bool), (_, __) => true)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IDropdownViewModel), (_, ctx) => ctx.ResolveKeyed<IDropdownViewModel>(DropdownKey.MultiArtifactDateTime))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Cards.IDetailCardItemFactory), (_, ctx) => ctx.ResolveKeyed<Cards.IDetailCardItemFactory>(DetailCardModule.DetailFactory.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "deleteExaminerDefinedArtifactCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("DeleteExaminerArtifactCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "findSimilarPhotosCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("FindSimilarPhotosCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "addNewCloudEvidenceCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("AddNewCloudAccountCommandKey"))
                .SingleInstance();

            // The standalone row view, exposed as an IViewOption as well. It differs from the
            // world-map variant only in its key, its bool argument (false) and its dropdown (the
            // four sort options). Both registrations resolve the same keyed highlighter, context
            // updater and detail factory.
            builder.RegisterType<ArtifactRowViewModel>()
                .As<IMessageBusClient>()
                .As<IViewOption>()
                .Keyed<IArtifactRowViewOption>(ViewModelKey.Row)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(HighlighterExplorerKey.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(DataSets.IContextUpdater), (_, ctx) => ctx.ResolveKeyed<DataSets.IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(bool), (_, __) => false)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IDropdownViewModel), (_, ctx) => ctx.ResolveKeyed<IDropdownViewModel>(DropdownKey.MultiArtifactColumn))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Cards.IDetailCardItemFactory), (_, ctx) => ctx.ResolveKeyed<Cards.IDetailCardItemFactory>(DetailCardModule.DetailFactory.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "deleteExaminerDefinedArtifactCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("DeleteExaminerArtifactCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "findSimilarPhotosCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("FindSimilarPhotosCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "addNewCloudEvidenceCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("AddNewCloudAccountCommandKey"))
                .SingleInstance();

            // Fully qualified because the Zaldaro.ViewModels.HitViews.WorldMap namespace is also
            // imported here.
            builder.RegisterType<Analysis.DataProviders.WorldMap.WorldMapBuildStateProvider>().As<Analysis.DataProviders.WorldMap.IWorldMapBuildStateProvider>().SingleInstance();
            // Any ICommand parameter of WorldMapBuilder receives the coordinates-table build
            // command. No name check is applied.
            builder.RegisterType<WorldMapBuilder>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.BuildCommandType.CoordinatesTable))
                .As<IWorldMapBuilder>()
                .SingleInstance();

            // Keyed so that RouteViewModel can request this exact progress view model by name. The
            // title is an empty string, and the list of detail item texts comes from the hit
            // geo-coordinate job's constant, so the job and this view show the same items.
            builder.RegisterType<Zaldaro.Controls.ViewModels.Jobs.BuildProgressDetailsViewModel>()
                .Keyed<Zaldaro.Controls.ViewModels.Jobs.IBuildProgressDetailsViewModel>(JobsModule.JobTypeKeys.HitGeoCoordinateJobKey)
                .WithParameter((pi, _) => pi.ParameterType == typeof(string) && pi.Name == "title", (_, ctx) => string.Empty)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IEnumerable<string>) && pi.Name == "progressDetailItemsText", (_, ctx) => Zaldaro.Jobs.HitGeoCoordinates.HitGeoCoordinateJob.BUILD_PROGRESS_DETAIL_ITEMS)
                .SingleInstance();

            // Receives a new List holding just one element, the WorldMapRow row view. List<T>
            // satisfies IReadOnlyCollection<T>. Because the view model is a singleton, this list
            // is created once, when it is first resolved.
            builder.RegisterType<WorldMapViewModel>()
                .As<IMessageBusClient>()
                .As<IWorldMapViewModel>()
                .As<IViewOption>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(DataSets.IContextUpdater), (_, ctx) => ctx.ResolveKeyed<DataSets.IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IReadOnlyCollection<IViewOption>), (_, ctx) => new List<IViewOption> { ctx.ResolveKeyed<IArtifactRowViewOption>(ViewModelKey.WorldMapRow) })
                .SingleInstance();

            builder.RegisterType<RouteSettingsDateRangeViewModelFactory>().As<IRouteSettingsDateRangeViewModelFactory>().SingleInstance();
            // The wizard factory is given the artifact explorer's filter bar. RouteViewModel
            // receives the same keyed filter bar, so both work against one filter bar instance if
            // that key is registered as a singleton.
            builder.RegisterType<RouteSettingsWizardViewModelFactory>()
                .As<IRouteSettingsWizardViewModelFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                .SingleInstance();

            // Route support types with no parameter overrides. The container fills their
            // constructors from default type registrations.
            builder.RegisterType<RouteSettingsWizardCommand>().As<IRouteSettingsWizardCommand>().SingleInstance();
            builder.RegisterType<RoutesListItemViewModelFactory>().As<IRoutesListItemViewModelFactory>().SingleInstance();
            builder.RegisterType<RoutesListViewModel>().As<IRoutesListViewModel>().SingleInstance();
            builder.RegisterType<ReselectRouteDialogBuilder>().As<IReselectRouteDialogBuilder>().SingleInstance();

            // The route view shares the WorldMapRow row view with WorldMapViewModel. It is wired
            // to the event broker that switches to the artifact column view, to the two route
            // export commands (told apart by parameter name), and to the geo-coordinate build
            // progress view model registered above.
            builder.RegisterType<RouteViewModel>()
                .As<IMessageBusClient>()
                .As<IRouteViewModel>()
                .As<IViewOption>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel), (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(DataSets.IContextUpdater), (_, ctx) => ctx.ResolveKeyed<DataSets.IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactRowViewOption), (_, ctx) => ctx.ResolveKeyed<IArtifactRowViewOption>(ViewModelKey.WorldMapRow))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Zaldaro.ViewModels.InteractionEventArgs.IInteractionArtifactViewOptionEventBroker) && pi.Name == "switchToArtifactColumnViewEventBroker", (_, ctx) => ctx.ResolveKeyed<Zaldaro.ViewModels.InteractionEventArgs.IInteractionArtifactViewOptionEventBroker>(EventBrokerModule.ArtifactViewOptionEventBroker.SwitchToArtifactColumnView))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "exportRouteCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ExportCommandType.ExportRoute))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "exportRouteRequestCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ExportCommandType.ExportRouteRequest))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Zaldaro.Controls.ViewModels.Jobs.IBuildProgressDetailsViewModel) && pi.Name == "hitGeoCoordinateBuildProgressDetailsViewModel", (_, ctx) => ctx.ResolveKeyed<Zaldaro.Controls.ViewModels.Jobs.IBuildProgressDetailsViewModel>(JobsModule.JobTypeKeys.HitGeoCoordinateJobKey))
                .SingleInstance();

            // Single-artifact view in the column layout. It is the registration exposed as
            // IArtifactSingleColumnViewOption. Its layout name and view-option details differ from
            // the classic registration below, but it resolves the same keyed single-artifact state
            // manager.
            builder.RegisterType<ArtifactColumnViewModel>()
                .As<IMessageBusClient>()
                .As<IViewOption>()
                .As<IArtifactSingleColumnViewOption>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(HighlighterExplorerKey.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IColumnViewStateManager<Axiom.Model.Case.Api.Hits.Context.IHitDataContext>), (_, ctx) => ctx.ResolveKeyed<IColumnViewStateManager<Axiom.Model.Case.Api.Hits.Context.IHitDataContext>>("SingleArtifactColumnViewStateManagerKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IViewOptionDetails), (_, ctx) => ctx.ResolveKeyed<IViewOptionDetails>("ColumnViewOptionKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(string) && pi.Name == "layoutName", (_, __) => "ColumnsView")
                .WithParameter((pi, _) => pi.ParameterType == typeof(string) && pi.Name == "telemetryName", (_, __) => SingleArtifactColumnTelemetryName)
                .WithParameter((pi, _) => pi.ParameterType == typeof(DataSets.IContextUpdater), (_, ctx) => ctx.ResolveKeyed<DataSets.IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Cards.IDetailCardItemFactory), (_, ctx) => ctx.ResolveKeyed<Cards.IDetailCardItemFactory>(DetailCardModule.DetailFactory.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "deleteExaminerDefinedArtifactCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("DeleteExaminerArtifactCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "findSimilarPhotosCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("FindSimilarPhotosCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "addNewCloudEvidenceCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("AddNewCloudAccountCommandKey"))
                .SingleInstance();

            // Multi-artifact view in the column layout, exposed as IArtifactMultiColumnViewOption.
            // It uses the multi-artifact state manager, column view-option details and the
            // "ColumnsView" layout.
            builder.RegisterType<MultiArtifactColumnViewModel>()
                .As<IMessageBusClient>()
                .As<IViewOption>()
                .As<IArtifactMultiColumnViewOption>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(HighlighterExplorerKey.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IColumnViewStateManager<Axiom.Model.Case.Api.Hits.Context.IHitDataContext>), (_, ctx) => ctx.ResolveKeyed<IColumnViewStateManager<Axiom.Model.Case.Api.Hits.Context.IHitDataContext>>("MultiArtifactColumnViewStateManagerKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IViewOptionDetails), (_, ctx) => ctx.ResolveKeyed<IViewOptionDetails>("ColumnViewOptionKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(string) && pi.Name == "layoutName", (_, __) => "ColumnsView")
                .WithParameter((pi, _) => pi.ParameterType == typeof(string) && pi.Name == "telemetryName", (_, __) => MultiArtifactColumnTelemetryName)
                .WithParameter((pi, _) => pi.ParameterType == typeof(DataSets.IContextUpdater), (_, ctx) => ctx.ResolveKeyed<DataSets.IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Cards.IDetailCardItemFactory), (_, ctx) => ctx.ResolveKeyed<Cards.IDetailCardItemFactory>(DetailCardModule.DetailFactory.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "deleteExaminerDefinedArtifactCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("DeleteExaminerArtifactCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "findSimilarPhotosCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("FindSimilarPhotosCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "addNewCloudEvidenceCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("AddNewCloudAccountCommandKey"))
                .SingleInstance();

            // Second registration of ArtifactColumnViewModel, giving a separate singleton for the
            // classic (split) layout. It is exposed only as IMessageBusClient and IViewOption,
            // with no view-specific interface. It shares the single-artifact state manager key
            // with the column registration above.
            builder.RegisterType<ArtifactColumnViewModel>()
                .As<IMessageBusClient>()
                .As<IViewOption>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(HighlighterExplorerKey.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IColumnViewStateManager<Axiom.Model.Case.Api.Hits.Context.IHitDataContext>), (_, ctx) => ctx.ResolveKeyed<IColumnViewStateManager<Axiom.Model.Case.Api.Hits.Context.IHitDataContext>>("SingleArtifactColumnViewStateManagerKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IViewOptionDetails), (_, ctx) => ctx.ResolveKeyed<IViewOptionDetails>("ClassicViewOptionKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(string) && pi.Name == "layoutName", (_, __) => "SplitView")
                .WithParameter((pi, _) => pi.ParameterType == typeof(string) && pi.Name == "telemetryName", (_, __) => SingleArtifactClassicTelemetryName)
                .WithParameter((pi, _) => pi.ParameterType == typeof(DataSets.IContextUpdater), (_, ctx) => ctx.ResolveKeyed<DataSets.IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Cards.IDetailCardItemFactory), (_, ctx) => ctx.ResolveKeyed<Cards.IDetailCardItemFactory>(DetailCardModule.DetailFactory.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "deleteExaminerDefinedArtifactCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("DeleteExaminerArtifactCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "findSimilarPhotosCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("FindSimilarPhotosCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "addNewCloudEvidenceCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("AddNewCloudAccountCommandKey"))
                .SingleInstance();

            // Classic multi-artifact view: the same type as the column registration, with
            // "SplitView" layout, classic view-option details and classic telemetry name. It is
            // exposed as IArtifactClassicColumnViewOption.
            builder.RegisterType<MultiArtifactColumnViewModel>()
                .As<IMessageBusClient>()
                .As<IViewOption>()
                .As<IArtifactClassicColumnViewOption>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(HighlighterExplorerKey.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IColumnViewStateManager<Axiom.Model.Case.Api.Hits.Context.IHitDataContext>), (_, ctx) => ctx.ResolveKeyed<IColumnViewStateManager<Axiom.Model.Case.Api.Hits.Context.IHitDataContext>>("MultiArtifactColumnViewStateManagerKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IViewOptionDetails), (_, ctx) => ctx.ResolveKeyed<IViewOptionDetails>("ClassicViewOptionKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(string) && pi.Name == "layoutName", (_, __) => "SplitView")
                .WithParameter((pi, _) => pi.ParameterType == typeof(string) && pi.Name == "telemetryName", (_, __) => MultiArtifactClassicTelemetryName)
                .WithParameter((pi, _) => pi.ParameterType == typeof(DataSets.IContextUpdater), (_, ctx) => ctx.ResolveKeyed<DataSets.IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Cards.IDetailCardItemFactory), (_, ctx) => ctx.ResolveKeyed<Cards.IDetailCardItemFactory>(DetailCardModule.DetailFactory.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "deleteExaminerDefinedArtifactCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("DeleteExaminerArtifactCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "findSimilarPhotosCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("FindSimilarPhotosCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "addNewCloudEvidenceCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("AddNewCloudAccountCommandKey"))
                .SingleInstance();

            // Multi-artifact column view used for routes. It has its own state manager key, so its
            // column state is kept apart from the plain multi-artifact views. It is not registered
            // as an IViewOption, so enumerating view options does not include it.
            builder.RegisterType<MultiArtifactColumnRouteViewModel>()
               .As<IMultiArtifactColumnRouteViewModel>()
               .As<IMessageBusClient>()
               .As<IMultiArtifactRouteViewOption>()
               .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(HighlighterExplorerKey.Artifact))
               .WithParameter((pi, _) => pi.ParameterType == typeof(IColumnViewStateManager<Axiom.Model.Case.Api.Hits.Context.IHitDataContext>), (_, ctx) => ctx.ResolveKeyed<IColumnViewStateManager<Axiom.Model.Case.Api.Hits.Context.IHitDataContext>>("MultiArtifactColumnRouteViewStateManagerKey"))
               .WithParameter((pi, _) => pi.ParameterType == typeof(IViewOptionDetails), (_, ctx) => ctx.ResolveKeyed<IViewOptionDetails>("ColumnViewOptionKey"))
               .WithParameter((pi, _) => pi.ParameterType == typeof(string) && pi.Name == "layoutName", (_, __) => "ColumnsView")
               .WithParameter((pi, _) => pi.ParameterType == typeof(string) && pi.Name == "telemetryName", (_, __) => MultiArtifactColumnTelemetryName)
               .WithParameter((pi, _) => pi.ParameterType == typeof(DataSets.IContextUpdater), (_, ctx) => ctx.ResolveKeyed<DataSets.IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
               .WithParameter((pi, _) => pi.ParameterType == typeof(Cards.IDetailCardItemFactory), (_, ctx) => ctx.ResolveKeyed<Cards.IDetailCardItemFactory>(DetailCardModule.DetailFactory.Artifact))
               .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "deleteExaminerDefinedArtifactCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("DeleteExaminerArtifactCommandKey"))
               .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "findSimilarPhotosCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("FindSimilarPhotosCommandKey"))
               .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "addNewCloudEvidenceCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("AddNewCloudAccountCommandKey"))
               .SingleInstance();

            builder.RegisterType<VirtualArtifactMediaHitItemWrapperFactory>().As<IVirtualArtifactMediaHitItemWrapperFactory>().SingleInstance();

            // Wraps the artifact explorer's keyed media preview view model. Every
            // IMediaPreviewViewModel parameter gets that one keyed instance.
            builder.RegisterType<ArtifactMediaPreviewViewModel>()
                .As<IArtifactMediaPreviewViewModel>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IMediaPreviewViewModel), (_, ctx) => ctx.ResolveKeyed<IMediaPreviewViewModel>(ModuleHelper.Explorer.Artifact))
                .SingleInstance();

            // The thumbnail view has the most overrides. The export command is the unkeyed
            // IArtifactExportWizardCommand, and the three export parameter factories and two
            // dropdowns are told apart by parameter name. Column filter factories come from the
            // provider's property rather than from all registered factories. The filter listener
            // is the artifact explorer's keyed DynamicFilterViewModel.
            builder.RegisterType<ArtifactThumbnailViewModel>()
                .As<IMessageBusClient>()
                .As<IViewOption>()
                .As<IArtifactThumbnailViewOption>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(HighlighterExplorerKey.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "exportCommand", (_, ctx) => ctx.Resolve<IArtifactExportWizardCommand>())
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "findSimilarPhotosCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("FindSimilarPhotosCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "openLocationInExternalAppCommand", (_, ctx) => ctx.ResolveKeyed<ICommand>("OpenLocationInExternalAppCommandKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IExportCommandParameterFactory) && pi.Name == "projectVic2ExportCommandParameterFactory", (_, ctx) => ctx.ResolveKeyed<IExportCommandParameterFactory>("ExportCommandParameterFactoryVic2Key"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IExportCommandParameterFactory) && pi.Name == "projectVic13ExportCommandParameterFactory", (_, ctx) => ctx.ResolveKeyed<IExportCommandParameterFactory>("ExportCommandParameterFactoryVic13Key"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IExportCommandParameterFactory) && pi.Name == "exportCommandParameterFactory", (_, ctx) => ctx.ResolveKeyed<IExportCommandParameterFactory>("ExportCommandParameterFactoryNoneKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IDropdownViewModel) && pi.Name == "zoomOptions", (_, ctx) => ctx.ResolveKeyed<IDropdownViewModel>(DropdownKey.ThumbnailZoom))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IDropdownViewModel) && pi.Name == "sortOptions", (_, ctx) => ctx.ResolveKeyed<IDropdownViewModel>(DropdownKey.ThumbnailSorting))
                .WithParameter((pi, _) => pi.ParameterType == typeof(DataSets.IContextUpdater), (_, ctx) => ctx.ResolveKeyed<DataSets.IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Cards.IDetailCardItemFactory), (_, ctx) => ctx.ResolveKeyed<Cards.IDetailCardItemFactory>(DetailCardModule.DetailFactory.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IEnumerable<Zaldaro.ViewModels.FilterBar.ColumnFilterFactories.IColumnFilterViewModelFactory>), (_, ctx) => ctx.Resolve<IColumnFilterViewModelFactoryProvider>().ColumnFilterViewModelFactories)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterNameLookup), (_, ctx) => ctx.ResolveKeyed<IFilterNameLookup>("ArtifactFilterLookupKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterListener), (_, ctx) => ctx.ResolveKeyed<DynamicFilterViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IMediaCategoryThumbnailShortcutHelper), (_, ctx) => ctx.ResolveKeyed<IMediaCategoryThumbnailShortcutHelper>("CorpMCATThumbnailShortcutHelperKey"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker) && pi.Name == "focusOnItems", (_, ctx) => ctx.ResolveKeyed<Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker>(EventBrokerModule.EventBroker.FocusOnItemsEvent))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker) && pi.Name == "refreshDetailsCardEventBroker", (_, ctx) => ctx.ResolveKeyed<Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker>(EventBrokerModule.EventBroker.RefreshDetailsCard))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Zaldaro.Features.IFeature), (_, ctx) => ctx.ResolveKeyed<Zaldaro.Features.IFeature>("AxiomCorporateFeature"))
                .SingleInstance();

            // Every IInteractionEventBroker parameter of the histogram view gets the
            // reset-current-explorer broker. A second broker parameter would receive the same one
            // unless its predicate adds a name check.
            builder.RegisterType<HistogramViewModel>()
                .As<IMessageBusClient>()
                .As<IViewOption>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker>(EventBrokerModule.EventBroker.ResetCurrentExplorer))
                .WithParameter((pi, _) => pi.ParameterType == typeof(DataSets.IContextUpdater), (_, ctx) => ctx.ResolveKeyed<DataSets.IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .SingleInstance();

            // Conversation view wired to the artifact highlighter and artifact context updater,
            // like the artifact views above.
            builder.RegisterType<ConversationViewModel>()
                .As<IConversationViewModel>()
                .As<IMessageBusClient>()
                .As<IViewOption>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(HighlighterExplorerKey.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(DataSets.IContextUpdater), (_, ctx) => ctx.ResolveKeyed<DataSets.IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .SingleInstance();

            // File-system views use the file-system highlighter and detail factory. Their context
            // updater is the unkeyed ISourceContextUpdater rather than the artifact context
            // updater used by every artifact view above.
            builder.RegisterType<FileSystemRowViewModel>()
                .As<IFileSystemRowViewModel>()
                .As<IFileSystemViewOption>()
                .As<IMessageBusClient>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(HighlighterExplorerKey.FileSystem))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Cards.IDetailCardItemFactory), (_, ctx) => ctx.ResolveKeyed<Cards.IDetailCardItemFactory>(DetailCardModule.DetailFactory.FileSystem))
                .WithParameter((pi, _) => pi.ParameterType == typeof(DataSets.IContextUpdater), (_, ctx) => ctx.Resolve<Zaldaro.Analysis.Data.SourceDataSets.ISourceContextUpdater>())
                .SingleInstance();

            // Column counterpart of the file-system row view with the same three overrides. Both
            // are exposed as IFileSystemViewOption, so enumerating that service yields both.
            builder.RegisterType<FileSystemColumnViewModel>()
                .As<IFileSystemColumnViewModel>()
                .As<IFileSystemViewOption>()
                .As<IMessageBusClient>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(HighlighterExplorerKey.FileSystem))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Cards.IDetailCardItemFactory), (_, ctx) => ctx.ResolveKeyed<Cards.IDetailCardItemFactory>(DetailCardModule.DetailFactory.FileSystem))
                .WithParameter((pi, _) => pi.ParameterType == typeof(DataSets.IContextUpdater), (_, ctx) => ctx.Resolve<Zaldaro.Analysis.Data.SourceDataSets.ISourceContextUpdater>())
                .SingleInstance();
        }

        /// <summary>
        /// Registers the four keyed dropdowns. The first three are built by lambdas from fixed
        /// option arrays. The lambdas run only when a key is first resolved, and since each is a
        /// singleton, the dropdown and its selection are shared by every consumer of that key.
        /// </summary>
        private void RegisterDropDowns(ContainerBuilder builder)
        {
            builder.Register(c =>
            {
                // The order of this array is the order the sort options appear in. Each option
                // pairs a sort-by string with the matching column header string.
                var options = new[]
                {
                    new SortOption(null, ExamineStrings.RowView_SortBy_Category, ExamineStrings.MultiArtifactColumn_Header_Category),
                    new SortOption(null, ExamineStrings.RowView_SortBy_DateTime, ExamineStrings.MultiArtifactColumn_Header_DateAndTime),
                    new SortOption(null, ExamineStrings.RowView_SortBy_Item, ExamineStrings.MultiArtifactColumn_Header_Item),
                    new SortOption(null, ExamineStrings.RowView_SortBy_Type, ExamineStrings.MultiArtifactColumn_Header_Type),
                };

                return new DropdownViewModel(options, HitViewsModule.RowSortDropdownAutomationId);
            })
                .Keyed<IDropdownViewModel>(DropdownKey.MultiArtifactColumn)
                .SingleInstance();

            // Only one option, with string.Empty as its first argument where the four-option list
            // above passes null.
            builder.Register(c =>
            {
                var options = new[]
                {
                    new SortOption(string.Empty, ExamineStrings.RowView_SortBy_DateTime, ExamineStrings.MultiArtifactColumn_Header_DateAndTime)
                };

                return new DropdownViewModel(options, HitViewsModule.RowSortDropdownAutomationId);
            })
                .Keyed<IDropdownViewModel>(DropdownKey.MultiArtifactDateTime)
                .SingleInstance();

            builder.Register(c =>
            {
                // Each zoom option has an image resource URI, a label and a number that rises from
                // small (100) through medium (160) to large (266).
                var options = new[]
                {
                            new ZoomOption("pack://application:,,,/Zaldaro.Views.Wpf;component/Images/Thumbnail small.svg", ExamineStrings.ThumbnailView_Zoom_Small, 100),
                            new ZoomOption("pack://application:,,,/Zaldaro.Views.Wpf;component/Images/Thumbnail medium.svg", ExamineStrings.ThumbnailView_Zoom_Medium, 160),
                            new ZoomOption("pack://application:,,,/Zaldaro.Views.Wpf;component/Images/Thumbnail large.svg", ExamineStrings.ThumbnailView_Zoom_Large, 266)
                };

                return new DropdownViewModel(options, HitViewsModule.ThumbnailViewDropdownAutomationId);
            })
                .Keyed<IDropdownViewModel>(DropdownKey.ThumbnailZoom)
                .SingleInstance();

            // Resolved through the container, unlike the lambda-built dropdowns. Only the string
            // parameter named automationId is overridden; any other constructor arguments come
            // from default registrations.
            builder.RegisterType<SortingDropdownViewModel>()
                .Keyed<IDropdownViewModel>(DropdownKey.ThumbnailSorting)
                .WithParameter((pi, _) => (pi.ParameterType == typeof(string) && pi.Name == "automationId"), (_, __) => ThumbnailSortingDropdownAutomationId)
                .SingleInstance();
        }

        /// <summary>
        /// Histogram helpers resolved by HistogramViewModel and related types through their
        /// interfaces. Only the data collection factory needs an override.
        /// </summary>
        private void RegisterHistogramComponents(ContainerBuilder builder)
        {
            builder.RegisterType<HistogramDataPointFactory>().As<IHistogramDataPointFactory>().SingleInstance();
            // The collection factory receives the keyed log-to-hit-count value converter. Any
            // IValueConverter parameter matches, since no name check is applied.
            builder.RegisterType<HistogramDataCollectionFactory>()
                .As<IHistogramDataCollectionFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IValueConverter), (_, ctx) => ctx.ResolveKeyed<IValueConverter>("HistogramLogToHitCountConverterKey"))
                .SingleInstance();

            builder.RegisterType<HistogramFileManager>().As<IHistogramFileManager>().SingleInstance();
            builder.RegisterType<HistogramDataHelper>().As<IHistogramDataHelper>().SingleInstance();

            // Registered here alongside the histogram helpers, with no parameter overrides.
            builder.RegisterType<PathBrowserViewModel>().As<IPathBrowserViewModel>().SingleInstance();
        }
    }
}
