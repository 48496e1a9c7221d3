/*
 * Registers with Autofac the timeline explorer's filter bar and the filters it shows, keying each
 * under ModuleHelper.Explorer.Timeline and making each a single shared instance. Load first
 * registers the supporting pieces: the advanced search view model, dialog and command, the keyword
 * search, and the date-time filter parts. It then registers the filter bar, whose factory resolves
 * those pieces and adds every IFilterViewModel registered under the timeline key. Most
 * registrations use WithParameter predicates that match constructor parameters by type, so a
 * general IContextUpdater parameter receives the ITimelineContextUpdater instead. Several
 * registrations are also exposed as IMessageBusClient.
 */
using System.Collections.Generic;
using Autofac;
using Zaldaro.ApplicationSettings;
using Zaldaro.Features;
using Zaldaro.Messaging;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch;
using Zaldaro.ViewModels.FilterBar.SavedFilters;
using Zaldaro.ViewModels.Highlighting;
using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Analysis.Data.Timeline;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Analysis.DataProviders.Counts;
using Zaldaro.Analysis.DataProviders.Timeline;
using Zaldaro.ViewModels.FilterBar.Timeline;

namespace Zaldaro.IEF.Examine.Modules.FilterBars
{
    public class FilterBarTimelineFiltersModule : Module
    {
        /// <summary>
        /// Registrations are only recorded here and nothing is built until something resolves them,
        /// so the factory below can name services registered later in this method.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            LoadMiscComponents(builder);
            // Because of SingleInstance, this factory runs once, on the first resolve of the
            // timeline-keyed IFilterBarViewModel. Later resolves get that same view model, with
            // filters that are themselves singletons. Constructor arguments are positional, so
            // their order must follow the FilterBarViewModel constructor.
            builder.Register(ctx =>
            {
                var viewModel = new FilterBarViewModel(
                    ctx.Resolve<ITimelineContextUpdater>(),
                    ctx.ResolveKeyed<IGlobalKeywordSearch>(ModuleHelper.Explorer.Timeline),
                    ctx.ResolveKeyed<IFeature>("ExamineFullFeature"),
                    ctx.Resolve<IEventHandlerRunner>(),
                    ctx.Resolve<ILicensedRelayCommandFactory>(),
                    ctx.ResolveKeyed<IAdvancedSearchOptionsCommand>(ModuleHelper.Explorer.Timeline),
                    ctx.Resolve<ISavedFiltersViewModel>(),
                    null,
                    ctx.Resolve<IFeatureManager>(),
                    ctx.Resolve<IPortableCaseTracker>()
                );

                // Resolving the keyed IEnumerable collects every IFilterViewModel registered under
                // the timeline key, including the nine below. Autofac yields them in registration
                // order, so reordering the registrations changes the order AddFilters receives
                // them.
                viewModel.AddFilters(ctx.ResolveKeyed<IEnumerable<IFilterViewModel>>(ModuleHelper.Explorer.Timeline));

                return viewModel;
            })
            .Keyed<IFilterBarViewModel>(ModuleHelper.Explorer.Timeline)
            .SingleInstance();

            // As<IMessageBusClient> adds an unkeyed IMessageBusClient service for the same
            // singleton, so the instance used as a filter is also the one found among message bus
            // clients.
            builder.RegisterType<EvidenceFilterViewModel>()
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Timeline).As<IMessageBusClient>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater), (_, ctx) => ctx.Resolve<ITimelineContextUpdater>())
                .SingleInstance();

            builder.RegisterType<TimelineArtifactFilterViewModel>()
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater), (_, ctx) => ctx.Resolve<ITimelineContextUpdater>())
                .SingleInstance();

            builder.RegisterType<DataTypeFilterViewModel>()
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater), (_, ctx) => ctx.Resolve<ITimelineContextUpdater>())
                .SingleInstance();

            // The explorer option is fixed to Timeline, and the three date-time collaborators are
            // resolved by the timeline key, so this filter shares the singletons registered in
            // LoadMiscComponents with anything else resolving them.
            builder.RegisterType<DateRangeFilterViewModel>()
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Timeline).As<IMessageBusClient>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(DefaultExplorerOption), (_, __) => DefaultExplorerOption.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IDateTimeFilterViewModel), (_, ctx) => ctx.ResolveKeyed<IDateTimeFilterViewModel>(ModuleHelper.Explorer.Timeline))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IRelativeDateTimeFilterViewModel), (_, ctx) => ctx.ResolveKeyed<IRelativeDateTimeFilterViewModel>(ModuleHelper.Explorer.Timeline))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IDateTimeFilterBuilder), (_, ctx) => ctx.ResolveKeyed<IDateTimeFilterBuilder>(ModuleHelper.Explorer.Timeline))
                .SingleInstance();

            builder.RegisterType<TimelineDateTimeAttributeFilterViewModel>()
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater), (_, ctx) => ctx.Resolve<ITimelineContextUpdater>())
                .SingleInstance();

            // The category colors come from the provider keyed "TimelineColorProviderBackground",
            // not from a default ITimelineFieldCategoryColorProvider registration.
            builder.RegisterType<TimelineCategoryFilterViewModel>()
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater), (_, ctx) => ctx.Resolve<ITimelineContextUpdater>())
                .WithParameter((pi, _) => pi.ParameterType == typeof(ITimelineFieldCategoryColorProvider), (_, ctx) => ctx.ResolveKeyed<ITimelineFieldCategoryColorProvider>("TimelineColorProviderBackground"))
                .SingleInstance();

            // The constructor asks for the general tag and comment count provider interfaces, and
            // the predicates fill them with the timeline-specific providers.
            builder.RegisterType<TagsFilterViewModel>()
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater), (_, ctx) => ctx.Resolve<ITimelineContextUpdater>())
                .WithParameter((pi, _) => pi.ParameterType == typeof(ITagCountProvider), (_, ctx) => ctx.Resolve<ITimelineTagCountProvider>())
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommentCountProvider), (_, ctx) => ctx.Resolve<ITimelineCommentCountProvider>())
                .SingleInstance();

            // Keying the concrete DynamicFilterViewModel as well lets other code resolve this
            // filter by its own type and get the same singleton that sits in the filter
            // collection. Both translator parameters have the same type, so the predicates also
            // match on parameter name. Renaming "highlighterTranslator" or
            // "sourceHighlighterTranslator" in the constructor would stop these matches from
            // applying.
            builder.RegisterType<DynamicFilterViewModel>()
                .Keyed<DynamicFilterViewModel>(ModuleHelper.Explorer.Timeline)
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Timeline).As<IMessageBusClient>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IMutableHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Timeline))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterOptionToHighlighterTranslator) && pi.Name == "highlighterTranslator",
                    (_, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.Timeline))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterOptionToHighlighterTranslator) && pi.Name == "sourceHighlighterTranslator",
                    (_, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.TimelineSource))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater), (_, ctx) => ctx.Resolve<ITimelineContextUpdater>())
                .SingleInstance();

            // This repeats the dynamic filter's wiring and adds the timeline-keyed
            // IAdvancedFilterViewModel. That is the same singleton the advanced search dialog and
            // command receive, so all three work on one shared state.
            builder.RegisterType<AdvancedDynamicFilterViewModel>()
                .Keyed<AdvancedDynamicFilterViewModel>(ModuleHelper.Explorer.Timeline)
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.Timeline).As<IMessageBusClient>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IMutableHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Timeline))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterOptionToHighlighterTranslator) && pi.Name == "highlighterTranslator",
                    (_, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.Timeline))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterOptionToHighlighterTranslator) && pi.Name == "sourceHighlighterTranslator",
                    (_, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.TimelineSource))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater), (_, ctx) => ctx.Resolve<ITimelineContextUpdater>())
                .WithParameter((pi, _) => pi.ParameterType == typeof(IAdvancedFilterViewModel), (_, ctx) => ctx.ResolveKeyed<IAdvancedFilterViewModel>(ModuleHelper.Explorer.Timeline))
                .SingleInstance();
        }

        /// <summary>
        /// Registers the collaborators that the filter bar factory and the date range filter
        /// resolve by the timeline key.
        /// </summary>
        private void LoadMiscComponents(ContainerBuilder builder)
        {
            // The predicate matches any constructor parameter of type bool, so every bool
            // parameter of AdvancedSearchFilterViewModel receives false.
            builder.RegisterType<AdvancedSearchFilterViewModel>()
                .Keyed<IAdvancedFilterViewModel>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(bool), (_, __) => false)
                .SingleInstance();

            // The dialog is exposed only as the timeline-keyed IDialogViewModel, which is how the
            // options command below receives it. Its feature parameter comes from the
            // "ExamineFullFeature" registration, the same key the filter bar uses.
            builder.RegisterType<AdvancedSearchFilterDialog>()
                .Keyed<Controls.ViewModels.Dialogs.IDialogViewModel>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IAdvancedFilterViewModel), (_, ctx) => ctx.ResolveKeyed<IAdvancedFilterViewModel>(ModuleHelper.Explorer.Timeline))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater), (_, ctx) => ctx.Resolve<ITimelineContextUpdater>())
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFeature), (_, ctx) => ctx.ResolveKeyed<IFeature>("ExamineFullFeature"))
                .SingleInstance();

            // This is the IAdvancedSearchOptionsCommand that the filter bar factory resolves. It
            // ties together the shared advanced filter view model and the dialog above.
            builder.RegisterType<AdvancedSearchOptionsCommand>()
                .Keyed<IAdvancedSearchOptionsCommand>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IAdvancedFilterViewModel), (_, ctx) => ctx.ResolveKeyed<IAdvancedFilterViewModel>(ModuleHelper.Explorer.Timeline))
                .WithParameter((pi, _) => pi.ParameterType == typeof(Controls.ViewModels.Dialogs.IDialogViewModel), (_, ctx) => ctx.ResolveKeyed<Controls.ViewModels.Dialogs.IDialogViewModel>(ModuleHelper.Explorer.Timeline))
                .SingleInstance();

            // Its ICommand parameter is filled from the registration keyed
            // "BuildFullTextSearchCommandKey", so that key must be registered before this search
            // can be resolved.
            builder.RegisterType<GlobalSuperTimelineKeywordSearch>()
                .Keyed<IGlobalKeywordSearch>(ModuleHelper.Explorer.Timeline).As<IMessageBusClient>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater), (_, ctx) => ctx.Resolve<ITimelineContextUpdater>())
                .WithParameter((pi, _) => pi.ParameterType == typeof(System.Windows.Input.ICommand), (_, ctx) => ctx.ResolveKeyed<System.Windows.Input.ICommand>("BuildFullTextSearchCommandKey"))
                .SingleInstance();

            // This builder is keyed for timeline use and handed to the date range filter above.
            builder.RegisterType<DateTimeFilterBuilder>().Keyed<IDateTimeFilterBuilder>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater), (_, ctx) => ctx.Resolve<ITimelineContextUpdater>())
                .SingleInstance();

            // No parameter overrides are given here, so every constructor argument is resolved
            // from ordinary registrations.
            builder.RegisterType<DateTimeFilterViewModel>().Keyed<IDateTimeFilterViewModel>(ModuleHelper.Explorer.Timeline).As<IMessageBusClient>()
                .SingleInstance();

            // The date-time getter comes from the registration keyed "DateTimeGetterTimeline"
            // rather than a default IDateTimeGetter.
            builder.RegisterType<RelativeDateTimeFilterViewModel>().Keyed<IRelativeDateTimeFilterViewModel>(ModuleHelper.Explorer.Timeline).As<IMessageBusClient>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IDateTimeGetter), (_, ctx) => ctx.ResolveKeyed<IDateTimeGetter>("DateTimeGetterTimeline"))
                .SingleInstance();
        }
    }
}
