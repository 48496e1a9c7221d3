/*
 * Registers with Autofac the artifact explorer's filter bar, the filter view models it is given,
 * and the search, date and column helpers those filters depend on. Load first adds the
 * advanced-search and helper registrations, then a factory that builds the filter bar and hands it
 * every IFilterViewModel registered under the ModuleHelper.Explorer.Artifact key, then the filters
 * themselves. Autofac resolves nothing until the container is built, so this textual order does
 * not limit what the factory can reach. Most filters are singletons exposed both under that key
 * and as IMessageBusClient, and receive the artifact context updater for any IContextUpdater
 * parameter. The two constructor flags decide which optional filters and which keyword search get
 * registered.
 */
using Autofac;
using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Analysis.DataProviders.Counts;
using Zaldaro.ApplicationSettings;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Copilot.ViewModels;
using Zaldaro.Features;
using Zaldaro.Localization;
using Zaldaro.Messaging;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.FilterBar.FilterOption;
using Zaldaro.ViewModels.FilterBar.FindSimilarImages;
using Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch;
using Zaldaro.ViewModels.FilterBar.MediaAttributes;
using Zaldaro.ViewModels.FilterBar.MediaCategories;
using Zaldaro.ViewModels.FilterBar.SavedFilters;
using Zaldaro.ViewModels.Highlighting;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Zaldaro.IEF.Examine.Modules.FilterBars
{
    /// <summary>
    /// Holds the two switches that Load reads. Their values are fixed at construction, so a given
    /// module instance always produces the same set of registrations.
    /// </summary>
    public class FilterBarArtifactFiltersModule : Module
    {
        /// <summary>
        /// Links the PercentageColumnFilterViewModel registration in LoadMisc to the
        /// SkinToneFilterViewModel parameter that consumes it. Because it is public, other code can
        /// resolve the same singleton column filter with this key.
        /// </summary>
        public const string PERCENTAGE_COLUMN_FILTER_KEY = "PERCENTAGE_COLUMN_FILTER_KEY";
        /// <summary>
        /// When false, MediaCategoriesFilterViewModel and MediaAttributesFilterViewModel are not
        /// registered, so the filter bar receives two fewer filters.
        /// </summary>
        private readonly bool _isLawEnforcementFeaturesEnabled;
        /// <summary>
        /// Chooses between the portable and the regular global keyword search in LoadSearching.
        /// Exactly one of the two is registered under the artifact key.
        /// </summary>
        private readonly bool _isPortableCase;

        public FilterBarArtifactFiltersModule(bool isLawEnforcementFeaturesEnabled, bool isPortableCase)
        {
            _isLawEnforcementFeaturesEnabled = isLawEnforcementFeaturesEnabled;
            _isPortableCase = isPortableCase;
        }

        /// <summary>
        /// Calling the helper methods first is not required for resolution, because Autofac only
        /// resolves after the container is built. Autofac returns enumerable registrations in the
        /// order they are added, however, so the order of the filter registrations below is the
        /// order the filter bar receives them in.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            LoadSearching(builder);
            LoadMisc(builder);

            // The factory runs once because of SingleInstance. It builds the bar from keyed and
            // unkeyed dependencies and then attaches the filters. The keyed IGlobalKeywordSearch
            // and IAdvancedSearchOptionsCommand come from LoadSearching in this module.
            builder.Register(ctx =>
            {
                // ResolveOptionalKeyed yields null when no copilot options command is registered
                // under the artifact key, so the view model must accept a missing command. Every
                // other dependency here must be registered, or resolution throws.
                var viewModel = new FilterBarViewModel
                                (ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact),
                                 ctx.ResolveKeyed<IGlobalKeywordSearch>(ModuleHelper.Explorer.Artifact),
                                 ctx.ResolveKeyed<IFeature>("ExamineFullFeature"),
                                 ctx.Resolve<IEventHandlerRunner>(),
                                 ctx.Resolve<ILicensedRelayCommandFactory>(),
                                 ctx.ResolveKeyed<IAdvancedSearchOptionsCommand>(ModuleHelper.Explorer.Artifact),
                                 ctx.Resolve<ISavedFiltersViewModel>(),
                                 ctx.ResolveOptionalKeyed<ICopilotOptionsCommand>(ModuleHelper.Explorer.Artifact),
                                 ctx.Resolve<IFeatureManager>(),
                                 ctx.Resolve<IPortableCaseTracker>());

                // Autofac's keyed collection support returns every IFilterViewModel registered
                // under the artifact key, including any registered outside this module. Resolving
                // them here creates each filter singleton the first time the bar is resolved.
                viewModel.AddFilters(ctx.ResolveKeyed<IEnumerable<IFilterViewModel>>(ModuleHelper.Explorer.Artifact));

                return viewModel;
            })
                   .Keyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact)
                   .SingleInstance();


            // Keyed and As apply to the same registration. With SingleInstance, the object in the
            // filter bar and the one reached through IMessageBusClient are therefore one instance.
            // The predicate matches only parameters declared exactly as IContextUpdater, and those
            // receive the artifact context updater.
            builder.RegisterType<EvidenceFilterViewModel>()
                   .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
                   .As<IMessageBusClient>()
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                        (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                   .SingleInstance();

            // The IArtifactFilterOptionProvider parameter receives
            // ArtifactExplorerArtifactFilterOptionProvider, which LoadMisc registers under the
            // same key.
            builder.RegisterType<ArtifactFilterViewModel>()
                   .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
                   .As<IMessageBusClient>()
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                        (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactFilterOptionProvider),
                        (pi, ctx) => ctx.ResolveKeyed<IArtifactFilterOptionProvider>(ModuleHelper.Explorer.Artifact))
                   .SingleInstance();


            builder.RegisterType<CategoryFilterViewModel>()
                   .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
                   .As<IMessageBusClient>()
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                        (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                   .SingleInstance();


            // Any DefaultExplorerOption parameter receives the fixed value
            // DefaultExplorerOption.DateRange. The builder, absolute and relative date view models
            // come from the keyed singletons in LoadMisc, so the date range filter shares those
            // instances with any other resolver of the same keys.
            builder.RegisterType<DateRangeFilterViewModel>()
                   .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
                   .As<IMessageBusClient>()
                   .WithParameter((pi, _) => pi.ParameterType == typeof(DefaultExplorerOption),
                        (pi, __) => DefaultExplorerOption.DateRange)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IDateTimeFilterBuilder),
                        (pi, ctx) => ctx.ResolveKeyed<IDateTimeFilterBuilder>(ModuleHelper.Explorer.Artifact))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IDateTimeFilterViewModel),
                        (pi, ctx) => ctx.ResolveKeyed<IDateTimeFilterViewModel>(ModuleHelper.Explorer.Artifact))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IRelativeDateTimeFilterViewModel),
                        (pi, ctx) => ctx.ResolveKeyed<IRelativeDateTimeFilterViewModel>(ModuleHelper.Explorer.Artifact))
                   .SingleInstance();


            // This registration has no As<IMessageBusClient>, so it appears only among the keyed
            // filters. The count-provider parameters are filled with unkeyed artifact-specific
            // providers: ITagCountProvider gets IArtifactTagCountProvider and
            // ICommentCountProvider gets IArtifactCommentCountProvider.
            builder.RegisterType<TagsFilterViewModel>()
                   .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                        (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ITagCountProvider),
                        (pi, ctx) => ctx.Resolve<IArtifactTagCountProvider>())
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICommentCountProvider),
                        (pi, ctx) => ctx.Resolve<IArtifactCommentCountProvider>())
                   .SingleInstance();


            builder.RegisterType<ProfilesFilterViewModel>()
                   .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
                   .As<IMessageBusClient>()
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                        (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                   .SingleInstance();


            builder.RegisterType<PartialHitsFilterViewModel>()
                   .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
                   .As<IMessageBusClient>()
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                        (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                   .SingleInstance();


            // The parameter of type IHighlighterTranslator<Tuple<string,
            // IEnumerable<IFilterOption>>> is given the keyed
            // IFilterOptionToHighlighterTranslator. The resolved object must therefore be
            // assignable to that generic interface, or construction fails.
            builder.RegisterType<KeywordListFilterViewModel>()
                   .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
                   .As<IMessageBusClient>()
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IMutableHighlighterProvider),
                        (pi, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Artifact))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterTranslator<Tuple<string, IEnumerable<IFilterOption>>>),
                        (pi, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.Artifact))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                        (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                   .SingleInstance();

            // The IColumnFilterViewModel parameter receives the PercentageColumnFilterViewModel
            // singleton registered in LoadMisc under PERCENTAGE_COLUMN_FILTER_KEY. That column
            // filter is not itself keyed as an IFilterViewModel, so it reaches the bar only
            // through this filter.
            builder.RegisterType<SkinToneFilterViewModel>()
                   .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
                   .As<IMessageBusClient>()
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                        (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IColumnFilterViewModel),
                        (pi, ctx) => ctx.ResolveKeyed<IColumnFilterViewModel>(PERCENTAGE_COLUMN_FILTER_KEY))
                   .SingleInstance();

            // Both registrations inside this block are skipped when the flag is false. The bar
            // then simply gets a shorter filter list; nothing else here depends on them.
            if (_isLawEnforcementFeaturesEnabled)
            {
                builder.RegisterType<MediaCategoriesFilterViewModel>()
                       .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
                       .As<IMessageBusClient>()
                       .WithParameter((pi, _) => pi.ParameterType == typeof(IMutableHighlighterProvider),
                            (pi, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Artifact))
                      .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterOptionToHighlighterTranslator),
                            (pi, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.Artifact))
                       .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                            (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                       .SingleInstance();


                builder.RegisterType<MediaAttributesFilterViewModel>()
                       .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
                       .As<IMessageBusClient>()
                       .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                            (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                       .SingleInstance();
            }

            // The two ICommand parameters are told apart by parameter name as well as type. If a
            // constructor parameter is renamed, its predicate stops matching and Autofac falls
            // back to resolving an unkeyed ICommand.
            builder.RegisterType<FindSimilarImagesFilterViewModel>()
                   .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
                   .As<IMessageBusClient>()
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                        (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                   .WithParameter((pi, _) => (pi.ParameterType == typeof(ICommand)) && (pi.Name == "findSimilarImagesCommand"),
                       (pi, ctx) => ctx.ResolveKeyed<ICommand>("FindSimilarExternalImageCommand"))
                   .WithParameter((pi, _) => (pi.ParameterType == typeof(ICommand)) && (pi.Name == "showExternalPicturePopupCommand"),
                       (pi, ctx) => ctx.ResolveKeyed<ICommand>("ShowExternalPicturePopupCommandKey"))
                   .SingleInstance();

            builder.RegisterType<FilterHitIdListViewModel>()
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
                .As<IMessageBusClient>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                     (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .SingleInstance();

            builder.RegisterType<FilterSourceListViewModel>()
               .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
               .As<IMessageBusClient>()
               .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                     (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
               .SingleInstance();

            builder.RegisterType<PhotoDnaMatchFilterViewModel>()
                  .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
                  .As<IMessageBusClient>()
                  .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                        (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                  .SingleInstance();
            builder.RegisterType<ConversationFilterViewModel>()
                  .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
                  .As<IMessageBusClient>()
                  .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                        (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                  .SingleInstance();


            // The extra Keyed registration under the concrete type lets other code fetch this
            // exact singleton by the artifact key. The two translator parameters share a type and
            // are matched by name: highlighterTranslator gets the Artifact translator and
            // sourceHighlighterTranslator gets the ArtifactSource one.
            builder.RegisterType<GeoLocationBoundingBoxFilterViewModel>()
                .Keyed<GeoLocationBoundingBoxFilterViewModel>(ModuleHelper.Explorer.Artifact)
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
                .As<IMessageBusClient>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IMutableHighlighterProvider),
                     (pi, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterOptionToHighlighterTranslator) && pi.Name == "highlighterTranslator",
                     (pi, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterOptionToHighlighterTranslator) && pi.Name == "sourceHighlighterTranslator",
                     (pi, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.ArtifactSource))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                     (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .SingleInstance();

            // Wired the same way as the geolocation filter, including the concrete-type key and
            // the name-matched pair of highlighter translators.
            builder.RegisterType<DynamicFilterViewModel>()
               .Keyed<DynamicFilterViewModel>(ModuleHelper.Explorer.Artifact)
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
                .As<IMessageBusClient>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IMutableHighlighterProvider),
                     (pi, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterOptionToHighlighterTranslator) && pi.Name == "highlighterTranslator",
                     (pi, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterOptionToHighlighterTranslator) && pi.Name == "sourceHighlighterTranslator",
                     (pi, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.ArtifactSource))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                     (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .SingleInstance();

            // Besides the same wiring as the dynamic filter, it receives the keyed
            // IAdvancedFilterViewModel from LoadSearching. It therefore shares that singleton with
            // the advanced search dialog and the options command.
            builder.RegisterType<AdvancedDynamicFilterViewModel>()
                .Keyed<AdvancedDynamicFilterViewModel>(ModuleHelper.Explorer.Artifact)
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Artifact)
                .As<IMessageBusClient>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IMutableHighlighterProvider),
                     (pi, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterOptionToHighlighterTranslator) && pi.Name == "highlighterTranslator",
                     (pi, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterOptionToHighlighterTranslator) && pi.Name == "sourceHighlighterTranslator",
                     (pi, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.ArtifactSource))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                     (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IAdvancedFilterViewModel),
                     (pi, ctx) => ctx.ResolveKeyed<IAdvancedFilterViewModel>(ModuleHelper.Explorer.Artifact))
                .SingleInstance();
        }

        /// <summary>
        /// Registers the advanced-search view model, its dialog and the command that opens it, all
        /// as singletons under the artifact key, plus one global keyword search.
        /// </summary>
        private void LoadSearching(ContainerBuilder builder)
        {
            // Every bool constructor parameter, whatever its name, receives false.
            builder.RegisterType<AdvancedSearchFilterViewModel>()
                   .Keyed<IAdvancedFilterViewModel>(ModuleHelper.Explorer.Artifact)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(bool), (_, __) => false)
                   .SingleInstance();

            // The dialog is built on the same IAdvancedFilterViewModel singleton registered just
            // above, together with the artifact context updater and the feature keyed
            // "ExamineFullFeature".
            builder.RegisterType<AdvancedSearchFilterDialog>()
                   .Keyed<IDialogViewModel>(ModuleHelper.Explorer.Artifact)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IAdvancedFilterViewModel),
                        (pi, ctx) => ctx.ResolveKeyed<IAdvancedFilterViewModel>(ModuleHelper.Explorer.Artifact))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                        (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IFeature),
                        (pi, ctx) => ctx.ResolveKeyed<IFeature>("ExamineFullFeature"))
                   .SingleInstance();

            // It receives the keyed dialog and the same advanced filter view model. The filter bar
            // then gets this command through its keyed IAdvancedSearchOptionsCommand dependency.
            builder.RegisterType<AdvancedSearchOptionsCommand>()
                   .Keyed<IAdvancedSearchOptionsCommand>(ModuleHelper.Explorer.Artifact)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IDialogViewModel),
                        (pi, ctx) => ctx.ResolveKeyed<IDialogViewModel>(ModuleHelper.Explorer.Artifact))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IAdvancedFilterViewModel),
                        (pi, ctx) => ctx.ResolveKeyed<IAdvancedFilterViewModel>(ModuleHelper.Explorer.Artifact))
                   .SingleInstance();

            // Both branches use the same service and key, and only one runs. The filter bar's
            // IGlobalKeywordSearch dependency therefore resolves to whichever implementation
            // matches the portable-case flag.
            if (_isPortableCase)
            {
                builder.RegisterType<GlobalArtifactPortableKeywordSearch>()
                    .Keyed<IGlobalKeywordSearch>(ModuleHelper.Explorer.Artifact)
                    .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                         (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                    .SingleInstance();
            }
            else
            {
                builder.RegisterType<GlobalArtifactKeywordSearch>()
                    .Keyed<IGlobalKeywordSearch>(ModuleHelper.Explorer.Artifact)
                    .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                         (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                    .SingleInstance();
            }
        }

        /// <summary>
        /// Registers the supporting services that the filters in Load consume. Some are keyed to
        /// the artifact explorer and some are registered without a key.
        /// </summary>
        private void LoadMisc(ContainerBuilder builder)
        {
            // Consumed by ArtifactFilterViewModel through its IArtifactFilterOptionProvider
            // parameter.
            builder.RegisterType<ArtifactExplorerArtifactFilterOptionProvider>()
                   .Keyed<IArtifactFilterOptionProvider>(ModuleHelper.Explorer.Artifact)
                   .SingleInstance();

            // The media category and attribute factories and the option result provider are
            // registered without a key. Any resolver in the container therefore gets these same
            // singleton instances.
            builder.RegisterType<MediaCategoryItemsFactory>()
                   .As<IMediaCategoryItemsFactory>()
                   .SingleInstance();

            builder.RegisterType<OptionResultProvider>()
                   .As<IOptionResultProvider>()
                   .SingleInstance();

            builder.RegisterType<MediaAttributeOptionItemFactory>()
                   .As<IMediaAttributeOptionItemFactory>()
                   .SingleInstance();

            builder.RegisterType<MediaAttributeOptionFactory>()
                   .As<IMediaAttributeOptionFactory>()
                   .SingleInstance();

            // Exposed both as a message bus client and under the artifact key, as one singleton.
            // The DateRangeFilterViewModel therefore holds the same object that receives bus
            // messages.
            builder.RegisterType<DateTimeFilterViewModel>()
                   .As<IMessageBusClient>()
                   .Keyed<IDateTimeFilterViewModel>(ModuleHelper.Explorer.Artifact)
                   .SingleInstance();

            // The IDateTimeGetter parameter receives the getter keyed "DateTimeGetterArtifact",
            // which must be registered elsewhere in the container or resolution fails.
            builder.RegisterType<RelativeDateTimeFilterViewModel>()
                   .As<IMessageBusClient>()
                   .Keyed<IRelativeDateTimeFilterViewModel>(ModuleHelper.Explorer.Artifact)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IDateTimeGetter),
                        (pi, ctx) => ctx.ResolveKeyed<IDateTimeGetter>("DateTimeGetterArtifact"))
                   .SingleInstance();

            builder.RegisterType<DateTimeFilterBuilder>()
                   .Keyed<IDateTimeFilterBuilder>(ModuleHelper.Explorer.Artifact)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                        (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                   .SingleInstance();

            // Title and display field name are both set to the localized
            // SkinToneFilter_FragmentName string, while fragmentName is passed as null. The string
            // is read when the singleton is first resolved.
            builder.RegisterType<PercentageColumnFilterViewModel>()
                   .WithParameter((pi, _) => (pi.ParameterType == typeof(string)) && (pi.Name == "title"), (_, __) => ExamineStrings.SkinToneFilter_FragmentName)
                   .WithParameter((pi, _) => (pi.ParameterType == typeof(string)) && (pi.Name == "displayFieldName"), (_, __) => ExamineStrings.SkinToneFilter_FragmentName)
                   .WithParameter((pi, _) => (pi.ParameterType == typeof(string)) && (pi.Name == "fragmentName"), (_, __) => null)
                   .Keyed<IColumnFilterViewModel>(PERCENTAGE_COLUMN_FILTER_KEY)
                   .SingleInstance();
        }
    }
}
