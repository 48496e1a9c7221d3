using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autofac;
using Xunit;
using Zaldaro.Analysis.DataProviders.Artifacts;
using Zaldaro.Application.RegistryViewer.ViewModel;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.IEF.Examine.AppStartup;
using Zaldaro.IEF.Examine.Modules;
using Zaldaro.ViewModels.Cards.ChatThreading;
using Zaldaro.ViewModels.Dashboard.CaseDashboardItems.CloudInsights;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.FilterBar.GlobalKeywordSearch;
using Zaldaro.ViewModels.FilterBar.MediaAttributes;
using Zaldaro.ViewModels.FilterBar.MediaCategories;
using Zaldaro.ViewModels.FilterBar.MediaExplorer;
using Zaldaro.ViewModels.FilterBar.Relationships;
using Zaldaro.ViewModels.FilterBar.SavedFilters;
using Zaldaro.ViewModels.HitItems;
using Zaldaro.ViewModels.HitItems.Artifact;
using Zaldaro.ViewModels.HitItems.FileSystem;
using Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors;
using Zaldaro.ViewModels.HitItems.Relationship;
using Zaldaro.ViewModels.HitItems.Timeline;
using Zaldaro.ViewModels.HitViews;
using Zaldaro.ViewModels.HitViews.WorldMap;
using Zaldaro.ViewModels.HitViews.Route.RouteSettingsWizard;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.MultiItemCards;
using Zaldaro.ViewModels.ViewOptions;
using Zaldaro.ViewModels.ViewState;
using Explorer = Zaldaro.IEF.Examine.Modules.ModuleHelper.Explorer;

namespace Zaldaro.IEF.Examine.Tests
{
    public class ExplorerModulesTests
    {
        [AppFact]
        public void ArtifactExplorerGetsItsHitsExplorerChatThreadExplorerFilterBarCardsAndViewStates()
        {
            using (var app = new AppContainer())
            {
                var explorer = Assert.IsType<ArtifactExplorerViewModel>(app.ResolveKeyed<IExplorerViewModel>(Explorer.Artifact));
                var hits = Assert.IsType<ArtifactHitsExplorerViewModel>(explorer.ArtifactHitsExplorer);
                Assert.Same(app.ResolveKeyed<IArtifactHitsExplorerViewModel>(Explorer.Artifact), hits);
                Assert.IsType<ChatThreadingExplorerViewModel>(explorer.ChatThreadExplorer);
                Assert.Same(app.ResolveKeyed<IViewDropdownViewModel>(app.Const("ArtifactModule", "MultiItemViewChangeDropdownKey")), explorer.ViewDropdown);

                var filterBar = Assert.IsType<FilterBarViewModel>(hits.FilterBarViewModel);
                Assert.Equal(Types(app.ResolveKeyed<IEnumerable<IFilterViewModel>>(Explorer.Artifact)), Types(filterBar.Filters));
                Assert.NotEmpty(filterBar.Filters);
                Assert.Same(app.ResolveKeyed<ISingleItemCardsProvider<IVirtualArtifactHitItem>>(Explorer.Artifact), hits.SingleItemCardsProvider);
                Assert.Equal(Types(app.Resolve<IEnumerable<IViewStateManager>>()), Types(hits.ViewStateManagers));
                Assert.Same(app.ResolveKeyed<IInteractionEventBroker>(app.BrokerKey("SwitchToArtifact")), hits.InteractionEventBroker);
                Assert.Null(hits.HeaderBar);
                var typeList = Assert.IsType<ArtifactTypeListViewModel>(hits.ArtifactTypeListViewModel);
                Assert.Same(app.Resolve<IArtifactHitsExplorerCompleteArtifactVersionProvider>(), typeList.ArtifactHitsExplorerCompleteArtifactVersionProvider);
            }
        }

        [AppFact]
        public void DashboardExplorerGetsTheDashboardNavigationViewAndSwitchBroker()
        {
            using (var app = new AppContainer())
            {
                var explorer = Assert.IsType<DashboardExplorerViewModel>(app.ResolveKeyed<IExplorerViewModel>(Explorer.Dashboard));
                Assert.Same(app.ResolveKeyed<INavigationViewOption>(Explorer.Dashboard), explorer.NavigationView);
                Assert.Same(app.ResolveKeyed<IViewOption>(Explorer.Dashboard), explorer.View);
                Assert.Same(app.ResolveKeyed<IInteractionEventBroker>(app.BrokerKey("SwitchToDashboardExplorer")), explorer.SwitchToDashboardBroker);
            }
        }

        [AppFact]
        public void ChatThreadingExplorerSharesTheArtifactFilterBarAndGetsBothCardProviders()
        {
            using (var app = new AppContainer())
            {
                var chat = Assert.IsType<ChatThreadingExplorerViewModel>(app.ResolveKeyed<IArtifactHitsExplorerViewModel>(Explorer.ChatThread));
                Assert.Same(app.ResolveKeyed<IFilterBarViewModel>(Explorer.Artifact), chat.FilterBarViewModel);
                Assert.Same(app.Resolve<IArtifactTypeListViewModel>(), chat.ArtifactTypeListViewModel);
                Assert.Same(app.ResolveKeyed<ISingleItemCardsProvider<IVirtualArtifactHitItem>>(Explorer.Artifact), chat.SingleItemCardsProvider2);
                Assert.Single(chat.MultiItemCardFactory);
                Assert.IsAssignableFrom<ITagCardFactory>(chat.MultiItemCardFactory[0]);
            }
        }

        [AppFact]
        public void FileSystemExplorerWrapsTheFileAndFolderExplorerWithItsFilterBarAndCards()
        {
            using (var app = new AppContainer())
            {
                var explorer = Assert.IsType<FileSystemExplorerViewModel>(app.ResolveKeyed<IExplorerViewModel>(Explorer.FileSystem));
                var inner = Assert.IsType<FileAndFolderExplorerViewModel>(explorer.FileAndFolderExplorer);
                var filterBar = Assert.IsType<FilterBarViewModel>(inner.FilterBarViewModel);
                Assert.Equal(Types(app.ResolveKeyed<IEnumerable<IFilterViewModel>>(Explorer.FileSystem)), Types(filterBar.Filters));
                Assert.Same(app.ResolveKeyed<ISingleItemCardsProvider<IFileSystemHitItem>>(Explorer.FileSystem), inner.SingleItemCardsProvider);
                Assert.IsAssignableFrom<ITagCardFactory>(Assert.Single(inner.MultiItemCardFactory));
            }
        }

        [AppFact]
        public void RegistryExplorerGetsTheHiveColumnAsItsOnlyViewAndTheRegistryFilterBar()
        {
            using (var app = new AppContainer())
            {
                var explorer = Assert.IsType<RegistryExplorerViewModel>(app.ResolveKeyed<IExplorerViewModel>(Explorer.Registry));
                Assert.Same(explorer.RegistryHitItemsProvider, Assert.Single(explorer.Views));
                Assert.Same(app.ResolveKeyed<IFilterBarViewModel>(Explorer.Registry), explorer.FilterBar);
                Assert.Same(app.ResolveKeyed<ISingleItemCardsProvider<IHitItem>>(Explorer.Registry), explorer.CardsProvider);
                Assert.IsAssignableFrom<ITagCardFactory>(Assert.Single(explorer.MultiItemCardFactories));
            }
        }

        [AppFact]
        public void RelationshipExplorerGetsTheRelationshipFilterBarWithItsFilters()
        {
            using (var app = new AppContainer())
            {
                var explorer = Assert.IsType<RelationshipExplorerViewModel>(app.ResolveKeyed<IExplorerViewModel>(Explorer.Relationships));
                var filterBar = Assert.IsType<RelationshipsFilterBarViewModel>(explorer.FilterBarViewModel);
                Assert.Equal(Types(app.ResolveKeyed<IEnumerable<IFilterViewModel>>(Explorer.Relationships)), Types(filterBar.Filters));
                Assert.NotEmpty(filterBar.Filters);
            }
        }

        [AppFact]
        public void TimelineExplorerGetsTheTimelineFilterBarWithItsFilters()
        {
            using (var app = new AppContainer())
            {
                var explorer = Assert.IsType<SuperTimelineExplorerViewModel>(app.ResolveKeyed<IExplorerViewModel>(Explorer.Timeline));
                var filterBar = Assert.IsType<FilterBarViewModel>(explorer.FilterBarViewModel);
                Assert.Equal(Types(app.ResolveKeyed<IEnumerable<IFilterViewModel>>(Explorer.Timeline)), Types(filterBar.Filters));
                Assert.NotEmpty(filterBar.Filters);
            }
        }

        [AppFact]
        public void WorldMapAndRouteViewsShareTheWorldMapRowAndTheArtifactFilterBar()
        {
            using (var app = new AppContainer())
            {
                var row = app.ResolveKeyed<IArtifactRowViewOption>(app.Key("ViewRelatedModules.HitViewsModule+ViewModelKey", "WorldMapRow"));
                var map = Assert.IsType<WorldMapViewModel>(app.Resolve<IWorldMapViewModel>());
                Assert.Same(row, Assert.Single(map.Views));
                var route = Assert.IsType<RouteViewModel>(app.Resolve<IRouteViewModel>());
                Assert.Same(row, route.RowView);
                Assert.Same(app.ResolveKeyed<IFilterBarViewModel>(Explorer.Artifact), route.FilterBar);
            }
        }

        [AppTheory]
        [InlineData(false)]
        [InlineData(true)]
        public void LawEnforcementAddsTheMediaExplorerTheThumbnailHeaderAndTheMediaCategoryCard(bool lawEnforcement)
        {
            using (var app = new AppContainer(lawEnforcement: lawEnforcement))
            {
                var explorers = app.Resolve<IDictionary<IExplorerViewModel, IInteractionEventBroker>>();
                var media = explorers.Keys.OfType<MediaExplorerViewModel>().SingleOrDefault();
                Assert.Equal(lawEnforcement, media != null);
                Assert.Equal(lawEnforcement ? 7 : 6, explorers.Count);

                var hits = (ArtifactHitsExplorerViewModel)app.ResolveKeyed<IArtifactHitsExplorerViewModel>(Explorer.Artifact);
                Assert.Equal(lawEnforcement, hits.HeaderBar != null);
                Assert.Equal(lawEnforcement, hits.MultiItemCardFactory.OfType<IMediaCategoryCardFactory>().Any());
                Assert.Equal(lawEnforcement ? 3 : 2, hits.MultiItemCardFactory.Length);
                var filters = ((FilterBarViewModel)hits.FilterBarViewModel).Filters;
                Assert.Equal(lawEnforcement, filters.OfType<MediaCategoriesFilterViewModel>().Any());
                Assert.Equal(lawEnforcement, filters.OfType<MediaAttributesFilterViewModel>().Any());
                if (lawEnforcement)
                    Assert.Same(app.ResolveKeyed<IFilterBarViewModel>(Explorer.Media), media.FilterBarViewModel);
            }
        }

        [AppTheory]
        [InlineData(true, false, true)]
        [InlineData(true, true, false)]
        [InlineData(false, false, false)]
        public void EmailExplorerNeedsItsLicenceAndIsLeftOutOfPortableCases(bool emailLicensed, bool portable, bool expected)
        {
            using (var app = new AppContainer(email: emailLicensed, portable: portable))
            {
                var explorers = app.Resolve<IDictionary<IExplorerViewModel, IInteractionEventBroker>>();
                var email = explorers.Keys.OfType<EmailExplorerViewModel>().SingleOrDefault();
                Assert.Equal(expected, email != null);
                if (expected)
                    Assert.IsType<EmailInteractionEventBroker>(explorers[email]);
            }
        }

        [AppTheory]
        [InlineData(false)]
        [InlineData(true)]
        public void LogExplorerFlagAddsTheLogExplorerWithItsBroker(bool logExplorer)
        {
            using (var app = new AppContainer(log: logExplorer))
            {
                var explorers = app.Resolve<IDictionary<IExplorerViewModel, IInteractionEventBroker>>();
                var log = explorers.Keys.OfType<LogExplorerViewModel>().SingleOrDefault();
                Assert.Equal(logExplorer, log != null);
                if (logExplorer)
                    Assert.Same(app.Resolve<ILogInteractionEventBroker>(), explorers[log]);
            }
        }

        [AppTheory]
        [InlineData(false)]
        [InlineData(true)]
        public void PortableCaseGivesTheArtifactFilterBarThePortableKeywordSearch(bool portable)
        {
            using (var app = new AppContainer(portable: portable))
            {
                var filterBar = (FilterBarViewModel)app.ResolveKeyed<IFilterBarViewModel>(Explorer.Artifact);
                Assert.Equal(portable, filterBar.GlobalKeywordSearch is GlobalArtifactPortableKeywordSearch);
                Assert.Equal(!portable, filterBar.GlobalKeywordSearch is GlobalArtifactKeywordSearch);
            }
        }

        [AppFact]
        public void TheExplorerDropDownListsOneLeftNavigationViewPerExplorer()
        {
            using (var app = new AppContainer())
            {
                var explorers = app.Resolve<IEnumerable<IExplorerViewModel>>().ToList();
                Assert.Equal(new IExplorerViewModel[]
                {
                    app.ResolveKeyed<IExplorerViewModel>(Explorer.Artifact), app.ResolveKeyed<IExplorerViewModel>(Explorer.Dashboard),
                    app.ResolveKeyed<IExplorerViewModel>(Explorer.FileSystem), app.ResolveKeyed<IExplorerViewModel>(Explorer.Registry),
                    app.ResolveKeyed<IExplorerViewModel>(Explorer.Relationships), app.ResolveKeyed<IExplorerViewModel>(Explorer.Timeline)
                }, explorers);
                var dropdown = Assert.IsType<ViewDropdownViewModel>(app.ResolveKeyed<IViewDropdownViewModel>(app.Const("ExplorerModule", "ExplorerDropDownKey")));
                Assert.Equal(explorers.Select(e => e.LeftNavView), dropdown.ViewOptions);
                Assert.Equal("LeftNavViewChange", dropdown.Name);
            }
        }

        /// <summary>Skipped while some module of the application container is not in the build yet.</summary>
        private sealed class AppFactAttribute : FactAttribute
        {
            public AppFactAttribute() => Skip = SkipReason();

            public static string SkipReason()
            {
                var missing = AppContainer.MissingModules.ToList();
                return missing.Count == 0 ? null : "Not in the build yet: " + string.Join(", ", missing);
            }
        }

        private sealed class AppTheoryAttribute : TheoryAttribute
        {
            public AppTheoryAttribute() => Skip = AppFactAttribute.SkipReason();
        }

        private static IEnumerable<Type> Types(IEnumerable<object> items) => items.Select(i => i.GetType()).ToList();

        /// <summary>
        /// The application container as AppLoader.BuildApplicationLifetimeScope builds it, in its order, on the early
        /// scope, with the flags given (AppLoader takes them from ModuleHelper); the dialog service and shutdown wrapper are
        /// fakes (WPF). Modules are found by name, so the file compiles while some are still out of the build.
        /// </summary>
        private sealed class AppContainer : IDisposable
        {
            private readonly EarlyScope _early = new EarlyScope();
            private readonly IContainer _container;

            public AppContainer(bool lawEnforcement = false, bool email = false, bool log = false, bool portable = false, bool corporate = false)
            {
                var b = new ContainerBuilder();
                foreach (var module in Plan(_early.Container, lawEnforcement, email, log, portable, corporate))
                    Add(b, module.Item1, module.Item2);
                b.RegisterModule<Zaldaro.Model.Case.CaseTypes.CaseTypeModule>();
                b.RegisterModule<Zaldaro.PostProcessing.Keywords.KeywordsModule>();
                // TagsCommentsAndProfilesModule names a WPF converter type in Load, so it cannot load under Mono: its
                // tags provider, which the media and email explorers take, is registered as that module does.
                if (LeftOut.Contains("TagsCommentsAndProfilesModule"))
                    b.RegisterType<Zaldaro.Analysis.DataProviders.Tags.TagsProvider>().As<Zaldaro.Analysis.DataProviders.Tags.ITagsProvider>().SingleInstance();
                // KeyBindingsModule's key binding provider holds WPF key bindings: the explorers' key binding helper is
                // registered as that module does.
                if (LeftOut.Contains("KeyBindingsModule"))
                    b.RegisterType<Zaldaro.ViewModels.KeyBindings.ExplorerKeyBindingHelper>().As<Zaldaro.ViewModels.KeyBindings.IExplorerKeyBindingHelper>().SingleInstance();
                b.RegisterInstance<IDialogService>(_early.Dialogs);
                b.RegisterInstance<IShutdownWrapper>(_early.Resolve<IShutdownWrapper>());
                _container = b.Build();
            }

            /// <summary>The program's modules that are not in the build yet (none once the start is in).</summary>
            public static IEnumerable<string> MissingModules =>
                Plan(null, false, false, false, false, false).Select(m => m.Item1).Where(m => Type(m) == null).ToList();

            /// <summary>AppLoader's modules, in its order, with the arguments it passes (CaseTypeModule and KeywordsModule, stand-ins, are added as types).</summary>
            private static IEnumerable<Tuple<string, object[]>> Plan(ILifetimeScope s, bool lawEnforcement, bool email, bool log, bool portable, bool corporate)
            {
                yield return M("ArtifactModule", lawEnforcement);
                yield return M("DateTimeAndCultureModule");
                yield return M("LoggingModule");
                yield return M("ThreadingModule", s);
                yield return M("ExportingLifetimeModule");
                yield return M("ApplicationBootstrapperModule");
                yield return M("AppMenusModule", s, lawEnforcement, email, portable);
                yield return M("ApplicationModule", s);
                yield return M("BehavioursModule");
                yield return M("ExamineResourcesModule");
                yield return M("Cards.CardFactoryArtifactModule", s, lawEnforcement);
                yield return M("Cards.CardFactoryFileSystemModule");
                yield return M("Cards.CardFactoryModule");
                yield return M("Cards.CardsProviderModule");
                yield return M("Cards.CardModule");
                yield return M("CaseContextModule");
                yield return M("CaseDashboardModule", s, lawEnforcement, portable);
                yield return M("ChatThreadModule");
                yield return M("CloudModule");
                yield return M("ColumnFilterModule");
                yield return M("CommandModule");
                yield return M("ContextMenuModule");
                yield return M("ViewRelatedModules.ConvertersModule");
                yield return M("DataAnalyticsModule");
                yield return M("DataModule", s);
                yield return M("DataProviderModule", s);
                yield return M("DetailCardModule");
                yield return M("DeviceInformationModule");
                yield return M("ViewRelatedModules.DialogModule", s);
                yield return M("DiscUtilsModule");
                yield return M("DocumentationModule");
                yield return M("EnrichmentModule");
                yield return M("ExplorerModule", lawEnforcement, email, log, portable);
                yield return M("ExportingModule");
                yield return M("EventBrokerModule");
                yield return M("FactoryModule");
                yield return M("FeaturesModule", s);
                yield return M("FileSystemModule");
                yield return M("FilterModule");
                yield return M("FilterBars.FilterBarArtifactFiltersModule", lawEnforcement, portable);
                yield return M("FilterBars.FilterBarFileSystemFiltersModule");
                yield return M("FilterBars.FilterBarRegistryFiltersModule");
                yield return M("FilterBars.FilterBarRelationshipsFiltersModule");
                yield return M("FilterBars.FilterBarTimelineFiltersModule");
                yield return M("FindSimilarImagesModule");
                yield return M("HashDbModule");
                yield return M("HashSetsManagerModule");
                yield return M("HelpModule");
                yield return M("HitDataModule");
                yield return M("ViewRelatedModules.HitViewsModule");
                yield return M("JobsModule", lawEnforcement, email);
                yield return M("KeyBindingsModule");
                yield return M("KeywordExamineModule", portable);
                yield return M("LocateSourceModule");
                yield return M("LogExplorerModule");
                yield return M("LicensingModule", s);
                yield return M("LuceneModule");
                yield return M("ManagerModule");
                yield return M("MapsModule");
                yield return M("MediaModule", lawEnforcement);
                yield return M("MiscModule");
                yield return M("MessageModule", s);
                yield return M("Cards.MultiItemCardModule");
                yield return M("Cards.MultiItemCardFactoryModule", lawEnforcement);
                yield return M("OpenCasesModule");
                yield return M("OsloModule");
                yield return M("PortableCaseModule", s);
                yield return M("ProcessModule", portable);
                yield return M("RegistryModule");
                yield return M("RelationshipModule");
                yield return M("ReviewModule");
                yield return M("SettingsModule", email);
                yield return M("SourceModule");
                yield return M("TagsCommentsAndProfilesModule");
                yield return M("TelemetryModule", s);
                yield return M("ThornModule", s);
                yield return M("TimelineModule");
                yield return M("UiModule");
                yield return M("UpdaterModule");
                yield return M("ViewRelatedModules.ViewsModule");
                yield return M("ViewRelatedModules.ViewMiscModule");
                yield return M("ViewRelatedModules.ViewStateModule");
                yield return M("WorldMapModule");
                yield return M("RoutesModule");
                yield return M("RuntimeTrackerModule");
                if (!portable)
                {
                    if (corporate || email)
                        yield return M("MutableTagsAndCommentsIndexModule");
                    if (email)
                        yield return M("EmailExplorerModule");
                    yield return M("GooseModule", s);
                }
            }

            private static Tuple<string, object[]> M(string module, params object[] args) => Tuple.Create(module, args);

            private static Type Type(string module) => typeof(ModuleHelper).Assembly.GetType("Zaldaro.IEF.Examine.Modules." + module);

            public T Resolve<T>() => _container.Resolve<T>();

            public T ResolveKeyed<T>(object key) => _container.ResolveKeyed<T>(key);

            /// <summary>A member of an enum nested in a module (the modules are found by name).</summary>
            public object Key(string enumType, string member) =>
                Enum.Parse(typeof(ModuleHelper).Assembly.GetType("Zaldaro.IEF.Examine.Modules." + enumType, true), member);

            public object BrokerKey(string member) => Key("EventBrokerModule+EventBroker", member);

            /// <summary>A key constant of a module.</summary>
            public object Const(string module, string name) =>
                typeof(ModuleHelper).Assembly.GetType("Zaldaro.IEF.Examine.Modules." + module, true).GetField(name).GetValue(null);

            public void Dispose()
            {
                _container.Dispose();
                _early.Dispose();
            }

            /// <summary>Modules left out: not in the build yet, or their Load needs WPF (no PresentationFramework under Mono).</summary>
            public List<string> LeftOut { get; } = new List<string>();

            private void Add(ContainerBuilder builder, string module, params object[] args)
            {
                var type = Type(module);
                Func<Autofac.Core.IModule> create = () => (Autofac.Core.IModule)Activator.CreateInstance(type,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);
                try
                {
                    if (type != null)
                    {
                        var probe = new ContainerBuilder();
                        probe.RegisterModule(create());
                        probe.Build().Dispose();
                        builder.RegisterModule(create());
                        return;
                    }
                }
                catch (Exception e) when (e.ToString().Contains("PresentationFramework") || e.ToString().Contains("PresentationCore"))
                {
                }
                LeftOut.Add(module);
            }
        }
    }
}
