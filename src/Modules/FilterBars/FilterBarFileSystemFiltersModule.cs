/*
 * Registers, in an Autofac module, the file-system explorer's filter bar and the filter view
 * models it holds, all keyed by ModuleHelper.Explorer.FileSystem. LoadMiscComponents registers the
 * keyed date/time pieces and the global keyword search first; the bar's factory then resolves the
 * keyed IFilterViewModel collection and adds it to the bar. Every registration except the
 * file-size filter is a singleton, so the bar, the date range filter and the message bus share the
 * same instances. Wherever a constructor asks for IContextUpdater, ISourceContextUpdater is
 * supplied.
 */
using System.Collections.Generic;
using Autofac;
using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Analysis.Data.SourceDataSets;
using Zaldaro.Analysis.DataProviders.Counts;
using Zaldaro.ApplicationSettings;
using Zaldaro.Axiom.Model.Case.Api.Hits;
using Zaldaro.Features;
using Zaldaro.Model.Case;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.FilterBar.FileSystems;
using Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch;
using Zaldaro.ViewModels.FilterBar.NumericColumnFilter;
using Zaldaro.ViewModels.FilterBar.SavedFilters;
using Zaldaro.ViewModels.Highlighting;

namespace Zaldaro.IEF.Examine.Modules.FilterBars
{
    using ViewModels = Zaldaro.ViewModels;

    /// <summary>
	/// Wires up all file system filters.
	/// </summary>
	/// <remarks>
	/// All IFilterBarViewModels must be wired up with Autofac having the same key (in this case, ModuleHelper.Explorer.FileSystem).
	/// </remarks>
	public class FilterBarFileSystemFiltersModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Registers the keyed date/time sub-view models, filter builder and global keyword
            // search that the bar and the date range filter resolve by the FileSystem key.
            LoadMiscComponents(builder);

            builder.Register(ctx =>
            {
                // The advanced-search and copilot commands are passed as null, so this bar gets
                // neither; the registry bar resolves an advanced-search command instead.
                var model = new FilterBarViewModel(
                    ctx.Resolve<ISourceContextUpdater>(),
                    ctx.ResolveKeyed<IGlobalKeywordSearch>(ModuleHelper.Explorer.FileSystem),
                    ctx.ResolveKeyed<IFeature>("ExamineFullFeature"),
                    ctx.Resolve<Messaging.IEventHandlerRunner>(),
                    ctx.Resolve<ViewModels.Commands.ILicensedRelayCommandFactory>(),
                    fileSystemAdvancedSearchOptionsCommand: null,
                    ctx.Resolve<ISavedFiltersViewModel>(),
                    copilotOptionsCommand: null,
                    ctx.Resolve<IFeatureManager>(),
                    ctx.Resolve<Analysis.DataProviders.IPortableCaseTracker>());

                // The keyed collection includes the seven filters registered below, and Autofac
                // yields them in registration order, which sets the order they are added to the
                // bar.
                model.AddFilters(ctx.ResolveKeyed<IEnumerable<IFilterViewModel>>(ModuleHelper.Explorer.FileSystem));

                return model;
            }).Keyed<IFilterBarViewModel>(ModuleHelper.Explorer.FileSystem).SingleInstance();

            // Built by hand because the numeric column filter needs literal arguments; without
            // SingleInstance, each resolution of the keyed collection creates a new file-size
            // filter.
            builder.Register(c =>
            {
                var contextUpdater = c.Resolve<ISourceContextUpdater>();
                var eventHandlerRunner = c.Resolve<Messaging.IEventHandlerRunner>();
                var errorLogger = c.Resolve<Messaging.IMessageBusErrorLogger>();

                // The column filter matches on the logical file size fragment as a UInt64 and
                // shows the localized file-size name when the filter is applied.
                return new FileSizeFilterViewModel(contextUpdater,
                    new NumericBasicColumnFilter(Localization.ExamineStrings.FilterBar_FileSize_AppliedFilterName,
                                                 FileSystemHitFragmentType.LOGICAL_FILE_SIZE,
                                                 dataType: DataType.UInt64,
                                                 factory: new NumericFilterOptionFactory()),
                    eventHandlerRunner,
                    errorLogger);
            }).Keyed<IFilterViewModel>(ModuleHelper.Explorer.FileSystem);

            // The three date sub-components are resolved by the FileSystem key, so they are the
            // singletons from LoadMiscComponents; the default explorer option is fixed to
            // DisplayTime. The same singleton instance also serves as an IMessageBusClient.
            builder.RegisterType<DateRangeFilterViewModel>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(ApplicationSettings.DefaultExplorerOption),
                               (_, __)  => DefaultExplorerOption.DisplayTime)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IDateTimeFilterBuilder),
                               (_, ctx) => ctx.ResolveKeyed<IDateTimeFilterBuilder>(ModuleHelper.Explorer.FileSystem))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IDateTimeFilterViewModel),
                               (_, ctx) => ctx.ResolveKeyed<IDateTimeFilterViewModel>(ModuleHelper.Explorer.FileSystem))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IRelativeDateTimeFilterViewModel),
                               (_, ctx) => ctx.ResolveKeyed<IRelativeDateTimeFilterViewModel>(ModuleHelper.Explorer.FileSystem))
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.FileSystem)
                .As<Messaging.IMessageBusClient>()
                .SingleInstance();

            // Exposed both as IFileAttributeFilterViewModel and as a keyed filter; SingleInstance
            // makes both services return the same instance.
            builder.RegisterType<FileAttributeFilterViewModel>().As<IFileAttributeFilterViewModel>().Keyed<IFilterViewModel>(ModuleHelper.Explorer.FileSystem)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                               (_, ctx) => ctx.Resolve<ISourceContextUpdater>())
                .SingleInstance();

            // Tag and comment counts come from the source-scoped count providers rather than the
            // general ITagCountProvider and ICommentCountProvider registrations.
            builder.RegisterType<TagsFilterViewModel>()
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.FileSystem)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                               (_, ctx) => ctx.Resolve<ISourceContextUpdater>())
                .WithParameter((pi, _) => pi.ParameterType == typeof(ITagCountProvider),
                               (_, ctx) => ctx.Resolve<ISourceTagCountProvider>())
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommentCountProvider),
                               (_, ctx) => ctx.Resolve<ISourceCommentCountProvider>())
                .SingleInstance();

            // Highlighting uses the file-system highlighter provider and translator keys; the
            // instance is also exposed as IDynamicFilterViewModel.
            builder.RegisterType<FileSystemKeywordSearchFilterViewModel>()
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.FileSystem)
                .As<IDynamicFilterViewModel>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IMutableHighlighterProvider),
                               (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.FileSystem))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterOptionToHighlighterTranslator),
                               (_, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.FileSystem))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                               (_, ctx) => ctx.Resolve<ISourceContextUpdater>())
                .SingleInstance();

            // Two constructor parameters share the IFilterOptionToHighlighterTranslator type, so
            // the predicates also match by parameter name. Autofac uses the first matching
            // parameter, so without the name checks both would get the FileSystem translator. If
            // the constructor parameters are renamed, the predicates stop matching and Autofac
            // tries to resolve the type unkeyed.
            builder.RegisterType<DynamicFilterViewModel>()
                .Keyed<DynamicFilterViewModel>(ModuleHelper.Explorer.FileSystem)
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.FileSystem)
                .As<Messaging.IMessageBusClient>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IMutableHighlighterProvider),
                               (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.FileSystem))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterOptionToHighlighterTranslator) && pi.Name == "highlighterTranslator",
                               (_, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.FileSystem))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterOptionToHighlighterTranslator) && pi.Name == "sourceHighlighterTranslator",
                               (_, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.FileSystemSource))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                               (_, ctx) => ctx.Resolve<ISourceContextUpdater>())
                .SingleInstance();

            // Wired like DynamicFilterViewModel, with its own keyed registration, plus the
            // IAdvancedFilterViewModel parameter explicitly supplied as null instead of being
            // resolved.
            builder.RegisterType<AdvancedDynamicFilterViewModel>()
                .Keyed<AdvancedDynamicFilterViewModel>(ModuleHelper.Explorer.FileSystem)
                .Keyed<IFilterViewModel>(ModuleHelper.Explorer.FileSystem)
                .As<Messaging.IMessageBusClient>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IMutableHighlighterProvider),
                               (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.FileSystem))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterOptionToHighlighterTranslator) && pi.Name == "highlighterTranslator",
                               (_, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.FileSystem))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterOptionToHighlighterTranslator) && pi.Name == "sourceHighlighterTranslator",
                               (_, ctx) => ctx.ResolveKeyed<IFilterOptionToHighlighterTranslator>(UiModule.HighlighterTranslator.FileSystemSource))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                               (_, ctx) => ctx.Resolve<ISourceContextUpdater>())
                .WithParameter((pi, _) => pi.ParameterType == typeof(IAdvancedFilterViewModel),
                               (_, ctx) => null)
                .SingleInstance();
        }

        /// <summary>
        /// Everything here is keyed by FileSystem so it stays separate from the same types
        /// registered for other explorers.
        /// </summary>
        private void LoadMiscComponents(ContainerBuilder builder)
        {
            // Constructor dependencies are resolved by default; the singleton also receives
            // message bus traffic as an IMessageBusClient.
            builder.RegisterType<DateTimeFilterViewModel>()
                .Keyed<IDateTimeFilterViewModel>(ModuleHelper.Explorer.FileSystem)
                .As<Zaldaro.Messaging.IMessageBusClient>()
                .SingleInstance();

            // The relative-date view model takes its clock from the IDateTimeGetter keyed
            // "DateTimeGetterFileSystem".
            builder.RegisterType<RelativeDateTimeFilterViewModel>()
                .Keyed<IRelativeDateTimeFilterViewModel>(ModuleHelper.Explorer.FileSystem)
                .As<Zaldaro.Messaging.IMessageBusClient>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IDateTimeGetter),
                               (_, ctx) => ctx.ResolveKeyed<IDateTimeGetter>("DateTimeGetterFileSystem"))
                .SingleInstance();

            // The builder the date range filter resolves; it updates the source context through
            // ISourceContextUpdater.
            builder.RegisterType<DateTimeFilterBuilder>()
                .Keyed<IDateTimeFilterBuilder>(ModuleHelper.Explorer.FileSystem)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                               (_, ctx) => ctx.Resolve<ISourceContextUpdater>())
                .SingleInstance();

            // Global keyword search filter view models
            builder.RegisterType<GlobalFileSystemKeywordSearch>()
                .Keyed<IGlobalKeywordSearch>(ModuleHelper.Explorer.FileSystem)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater),
                               (_, ctx) => ctx.Resolve<ISourceContextUpdater>())
                .SingleInstance();
        }
    }
}
