/*
 * Builds the full application container through AppContainer and checks how the explorers are
 * wired. Each explorer is resolved by its ModuleHelper.Explorer key and its type is asserted. Its
 * parts are then compared with the filter bars, card providers, event brokers and view options
 * that the container gives under their own keys, and Assert.Same proves one shared instance
 * reaches both places. AppContainer's constructor flags go into module constructors and decide
 * which explorers, filters and cards exist, so the theories vary one flag at a time. Lists that
 * may hold new instances are compared by runtime types through Types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Xunit;
using Zaldaro.Analysis.DataProviders.Artifacts;
using Zaldaro.Application.RegistryViewer.ViewModel;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.IEF.Examine.AppStartup;
using Zaldaro.IEF.Examine.Modules;
using Zaldaro.IEF.Examine.Modules.Cards;
using Zaldaro.IEF.Examine.Modules.FilterBars;
using Zaldaro.IEF.Examine.Modules.ViewRelatedModules;
using Zaldaro.Model.Case.CaseTypes;
using Zaldaro.PostProcessing.Keywords;
using Zaldaro.ViewModels.Cards.ChatThreading;
using Zaldaro.ViewModels.Cards.Factories;
using Zaldaro.ViewModels.Cards.Factories.FactoryProviders;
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
        [Fact]
        public void ArtifactExplorerGetsItsHitsExplorerChatThreadExplorerFilterBarCardsAndViewStates()
        {
            using (var app = new AppContainer())
            {
                // Assert.IsType needs the exact type, not a subtype, and returns the cast value
                // for the checks that follow.
                var explorer = Assert.IsType<ArtifactExplorerViewModel>(app.ResolveKeyed<IExplorerViewModel>(Explorer.Artifact));
                var hits = Assert.IsType<ArtifactHitsExplorerViewModel>(explorer.ArtifactHitsExplorer);
                // The same instance comes back under the Artifact key, so the keyed hits explorer
                // and the one inside the explorer are shared, not built twice.
                Assert.Same(app.ResolveKeyed<IArtifactHitsExplorerViewModel>(Explorer.Artifact), hits);
                Assert.IsType<ChatThreadingExplorerViewModel>(explorer.ChatThreadExplorer);
                Assert.Same(app.ResolveKeyed<IViewDropdownViewModel>(ArtifactModule.MultiItemViewChangeDropdownKey), explorer.ViewDropdown);

                var filterBar = Assert.IsType<FilterBarViewModel>(hits.FilterBarViewModel);
                // The filter bar's filters must match, in order, the types of all filters
                // registered under the Artifact key; NotEmpty keeps the check from passing with
                // two empty lists.
                Assert.Equal(Types(app.ResolveKeyed<IEnumerable<IFilterViewModel>>(Explorer.Artifact)), Types(filterBar.Filters));
                Assert.NotEmpty(filterBar.Filters);
                Assert.Same(app.ResolveKeyed<ISingleItemCardsProvider<IVirtualArtifactHitItem>>(Explorer.Artifact), hits.SingleItemCardsProvider);
                // Every registered IViewStateManager, in registration order, must reach the hits
                // explorer.
                Assert.Equal(Types(app.Resolve<IEnumerable<IViewStateManager>>()), Types(hits.ViewStateManagers));
                Assert.Same(app.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact), hits.InteractionEventBroker);
                // With the default flags law enforcement is off, so there is no header bar; the
                // law enforcement theory checks the other case.
                Assert.Null(hits.HeaderBar);
                var typeList = Assert.IsType<ArtifactTypeListViewModel>(hits.ArtifactTypeListViewModel);
                Assert.Same(app.Resolve<IArtifactHitsExplorerCompleteArtifactVersionProvider>(), typeList.ArtifactHitsExplorerCompleteArtifactVersionProvider);
            }
        }

        [Fact]
        public void DashboardExplorerGetsTheDashboardNavigationViewAndSwitchBroker()
        {
            using (var app = new AppContainer())
            {
                var explorer = Assert.IsType<DashboardExplorerViewModel>(app.ResolveKeyed<IExplorerViewModel>(Explorer.Dashboard));
                // The dashboard's navigation view, view and switch broker are each the instance
                // registered under the Dashboard key or the dashboard switch event, so they are
                // shared.
                Assert.Same(app.ResolveKeyed<INavigationViewOption>(Explorer.Dashboard), explorer.NavigationView);
                Assert.Same(app.ResolveKeyed<IViewOption>(Explorer.Dashboard), explorer.View);
                Assert.Same(app.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToDashboardExplorer), explorer.SwitchToDashboardBroker);
            }
        }

        [Fact]
        public void ChatThreadingExplorerSharesTheArtifactFilterBarAndGetsBothCardProviders()
        {
            using (var app = new AppContainer())
            {
                var chat = Assert.IsType<ChatThreadingExplorerViewModel>(app.ResolveKeyed<IArtifactHitsExplorerViewModel>(Explorer.ChatThread));
                // The chat thread explorer takes the Artifact filter bar and the single
                // IArtifactTypeListViewModel instead of getting its own.
                Assert.Same(app.ResolveKeyed<IFilterBarViewModel>(Explorer.Artifact), chat.FilterBarViewModel);
                Assert.Same(app.Resolve<IArtifactTypeListViewModel>(), chat.ArtifactTypeListViewModel);
                // SingleItemCardsProvider2 is the artifact card provider, the same instance the
                // artifact hits explorer gets.
                Assert.Same(app.ResolveKeyed<ISingleItemCardsProvider<IVirtualArtifactHitItem>>(Explorer.Artifact), chat.SingleItemCardsProvider2);
                // Only the tag card factory here, against two or three for the artifact hits
                // explorer.
                Assert.Single(chat.MultiItemCardFactory);
                Assert.IsAssignableFrom<ITagCardFactory>(chat.MultiItemCardFactory[0]);
            }
        }

        [Fact]
        public void FileSystemExplorerWrapsTheFileAndFolderExplorerWithItsFilterBarAndCards()
        {
            using (var app = new AppContainer())
            {
                var explorer = Assert.IsType<FileSystemExplorerViewModel>(app.ResolveKeyed<IExplorerViewModel>(Explorer.FileSystem));
                // The file system explorer wraps a FileAndFolderExplorerViewModel, which holds the
                // filter bar and cards checked below.
                var inner = Assert.IsType<FileAndFolderExplorerViewModel>(explorer.FileAndFolderExplorer);
                var filterBar = Assert.IsType<FilterBarViewModel>(inner.FilterBarViewModel);
                Assert.Equal(Types(app.ResolveKeyed<IEnumerable<IFilterViewModel>>(Explorer.FileSystem)), Types(filterBar.Filters));
                Assert.Same(app.ResolveKeyed<ISingleItemCardsProvider<IFileSystemHitItem>>(Explorer.FileSystem), inner.SingleItemCardsProvider);
                // The cast throws and fails the test if the provider is not a
                // VirtualSingleItemCardsProvider; its factories must match, in order, the types of
                // the card factories registered under the FileSystem key.
                Assert.Equal(Types(app.ResolveKeyed<IEnumerable<ICardFactory<IFileSystemHitItem>>>(Explorer.FileSystem)),
                    Types(((VirtualSingleItemCardsProvider<IFileSystemHitItem>)inner.SingleItemCardsProvider).CardFactories));
                Assert.IsAssignableFrom<ITagCardFactory>(Assert.Single(inner.MultiItemCardFactory));
            }
        }

        [Fact]
        public void RegistryExplorerGetsTheHiveColumnAsItsOnlyViewAndTheRegistryFilterBar()
        {
            using (var app = new AppContainer())
            {
                var explorer = Assert.IsType<RegistryExplorerViewModel>(app.ResolveKeyed<IExplorerViewModel>(Explorer.Registry));
                // Single fails unless there is exactly one view, and Same requires that view to be
                // the explorer's own RegistryHitItemsProvider.
                Assert.Same(explorer.RegistryHitItemsProvider, Assert.Single(explorer.Views));
                Assert.Same(app.ResolveKeyed<IFilterBarViewModel>(Explorer.Registry), explorer.FilterBar);
                Assert.Same(app.ResolveKeyed<ISingleItemCardsProvider<IHitItem>>(Explorer.Registry), explorer.CardsProvider);
                Assert.IsAssignableFrom<ITagCardFactory>(Assert.Single(explorer.MultiItemCardFactories));
            }
        }

        [Fact]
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

        [Fact]
        public void TimelineExplorerGetsTheTimelineFilterBarWithItsFilters()
        {
            using (var app = new AppContainer())
            {
                var explorer = Assert.IsType<SuperTimelineExplorerViewModel>(app.ResolveKeyed<IExplorerViewModel>(Explorer.Timeline));
                // The timeline uses a plain FilterBarViewModel, while relationships use their own
                // RelationshipsFilterBarViewModel type.
                var filterBar = Assert.IsType<FilterBarViewModel>(explorer.FilterBarViewModel);
                Assert.Equal(Types(app.ResolveKeyed<IEnumerable<IFilterViewModel>>(Explorer.Timeline)), Types(filterBar.Filters));
                Assert.NotEmpty(filterBar.Filters);
            }
        }

        [Fact]
        public void WorldMapAndRouteViewsShareTheWorldMapRowAndTheArtifactFilterBarAndTheRouteColumnsUseTheColumnLayout()
        {
            using (var app = new AppContainer())
            {
                // The WorldMapRow option is resolved once and must be the very object in both the
                // world map's only view and the route's row view.
                var row = app.ResolveKeyed<IArtifactRowViewOption>(HitViewsModule.ViewModelKey.WorldMapRow);
                var map = Assert.IsType<WorldMapViewModel>(app.Resolve<IWorldMapViewModel>());
                Assert.Same(row, Assert.Single(map.Views));
                var route = Assert.IsType<RouteViewModel>(app.Resolve<IRouteViewModel>());
                Assert.Same(row, route.RowView);
                // The route filters with the Artifact filter bar, the same one the artifact hits
                // explorer and chat threads use.
                Assert.Same(app.ResolveKeyed<IFilterBarViewModel>(Explorer.Artifact), route.FilterBar);
                // The route's column list takes the column layout that goes with its column view details.
                var columns = Assert.IsType<MultiArtifactColumnRouteViewModel>(app.Resolve<IMultiArtifactColumnRouteViewModel>());
                Assert.Equal("ColumnsView", columns.LayoutName);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void LawEnforcementAddsTheMediaExplorerTheThumbnailHeaderAndTheMediaCategoryCard(bool lawEnforcement)
        {
            using (var app = new AppContainer(lawEnforcement: lawEnforcement))
            {
                // Every explorer the modules register is a key here, paired with its event broker;
                // default flags give six, the six listed in the drop-down test, and law
                // enforcement adds the media explorer for seven.
                var explorers = app.Resolve<IDictionary<IExplorerViewModel, IInteractionEventBroker>>();
                // SingleOrDefault gives null when the media explorer is absent and throws if it
                // appears twice.
                var media = explorers.Keys.OfType<MediaExplorerViewModel>().SingleOrDefault();
                Assert.Equal(lawEnforcement, media != null);
                Assert.Equal(lawEnforcement ? 7 : 6, explorers.Count);

                var hits = (ArtifactHitsExplorerViewModel)app.ResolveKeyed<IArtifactHitsExplorerViewModel>(Explorer.Artifact);
                Assert.Equal(lawEnforcement, hits.HeaderBar != null);
                Assert.Equal(lawEnforcement, hits.MultiItemCardFactory.OfType<IMediaCategoryCardFactory>().Any());
                // Two multi-item card factories by default, three when the media category card
                // factory is added.
                Assert.Equal(lawEnforcement ? 3 : 2, hits.MultiItemCardFactory.Length);
                var filters = ((FilterBarViewModel)hits.FilterBarViewModel).Filters;
                // Both media filters come and go with the flag on the Artifact filter bar.
                Assert.Equal(lawEnforcement, filters.OfType<MediaCategoriesFilterViewModel>().Any());
                Assert.Equal(lawEnforcement, filters.OfType<MediaAttributesFilterViewModel>().Any());
                if (lawEnforcement)
                    Assert.Same(app.ResolveKeyed<IFilterBarViewModel>(Explorer.Media), media.FilterBarViewModel);
            }
        }

        /// <summary>
        /// Rows of licence, portable and expected: the email explorer appears only when licensed
        /// and not portable, matching Modules, which yields EmailExplorerModule only outside
        /// portable cases and only when email is set.
        /// </summary>
        [Theory]
        [InlineData(true, false, true)]
        [InlineData(true, true, false)]
        [InlineData(false, false, false)]
        public void EmailExplorerNeedsItsLicenceAndIsLeftOutOfPortableCases(bool emailLicensed, bool portable, bool expected)
        {
            // email goes into ExplorerModule, AppMenusModule, JobsModule and SettingsModule, and
            // also decides whether EmailExplorerModule is yielded.
            using (var app = new AppContainer(email: emailLicensed, portable: portable))
            {
                var explorers = app.Resolve<IDictionary<IExplorerViewModel, IInteractionEventBroker>>();
                var email = explorers.Keys.OfType<EmailExplorerViewModel>().SingleOrDefault();
                Assert.Equal(expected, email != null);
                if (expected)
                {
                    // explorers[email] is the broker paired with the email explorer.
                    Assert.IsType<EmailInteractionEventBroker>(explorers[email]);
                    // Email items show every artifact card but the preview.
                    var artifactCards = ((VirtualSingleItemCardsProvider<IVirtualArtifactHitItem>)app.ResolveKeyed<ISingleItemCardsProvider<IVirtualArtifactHitItem>>(Explorer.Artifact)).CardFactories;
                    // Checking that PreviewCardFactory is present first makes the next comparison
                    // prove it is removed, not merely absent from both lists.
                    Assert.Contains(artifactCards, f => f is PreviewCardFactory);
                    // Compared in order with default equality, so email items get the artifact
                    // factories in the same order minus the preview factory.
                    Assert.Equal(artifactCards.Where(f => !(f is PreviewCardFactory)), ((SingleItemCardsProvider<IVirtualArtifactHitItem>)email.Factory.SingleItemCardsProvider).CardFactories);
                }
            }
        }

        [Theory]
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

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PortableCaseGivesTheArtifactFilterBarThePortableKeywordSearch(bool portable)
        {
            using (var app = new AppContainer(portable: portable))
            {
                // The cast assumes the Artifact filter bar is a FilterBarViewModel and throws
                // otherwise.
                var filterBar = (FilterBarViewModel)app.ResolveKeyed<IFilterBarViewModel>(Explorer.Artifact);
                // Each row checks both types, so a portable case gets only the portable search and
                // any other case only the ordinary one.
                Assert.Equal(portable, filterBar.GlobalKeywordSearch is GlobalArtifactPortableKeywordSearch);
                Assert.Equal(!portable, filterBar.GlobalKeywordSearch is GlobalArtifactKeywordSearch);
            }
        }

        [Fact]
        public void TheExplorerDropDownListsOneLeftNavigationViewPerExplorer()
        {
            using (var app = new AppContainer())
            {
                // Autofac returns a collection in registration order, so this list has the six
                // default explorers in the order the keyed resolves below name them.
                var explorers = app.Resolve<IEnumerable<IExplorerViewModel>>().ToList();
                // Assert.Equal compares elements in order, so both the members and their order are
                // fixed.
                Assert.Equal(new IExplorerViewModel[]
                {
                    app.ResolveKeyed<IExplorerViewModel>(Explorer.Artifact), app.ResolveKeyed<IExplorerViewModel>(Explorer.Dashboard),
                    app.ResolveKeyed<IExplorerViewModel>(Explorer.FileSystem), app.ResolveKeyed<IExplorerViewModel>(Explorer.Registry),
                    app.ResolveKeyed<IExplorerViewModel>(Explorer.Relationships), app.ResolveKeyed<IExplorerViewModel>(Explorer.Timeline)
                }, explorers);
                var dropdown = Assert.IsType<ViewDropdownViewModel>(app.ResolveKeyed<IViewDropdownViewModel>(ExplorerModule.ExplorerDropDownKey));
                // The drop-down holds each explorer's LeftNavView in the same order as the
                // explorers.
                Assert.Equal(explorers.Select(e => e.LeftNavView), dropdown.ViewOptions);
                Assert.Equal("LeftNavViewChange", dropdown.Name);
            }
        }

        /// <summary>
        /// Materialised into a List of runtime types, so sequences built from different instances
        /// compare equal when their types match in order.
        /// </summary>
        private static IEnumerable<Type> Types(IEnumerable<object> items) => items.Select(i => i.GetType()).ToList();

        /// <summary>
        /// The application container as AppLoader.BuildApplicationLifetimeScope builds it, from its modules in its order, on
        /// the early scope, with the flags given (AppLoader takes them from ModuleHelper). Fakes stand for WPF: the dialog
        /// service, the shutdown wrapper, and the modules whose Load needs WPF (no PresentationFramework under Mono) are
        /// left out, with what the explorers take from them registered as those modules do.
        /// </summary>
        internal sealed class AppContainer : IDisposable
        {
            private readonly EarlyScope _early;
            private readonly IContainer _container;

            /// <summary>
            /// Builds an EarlyScope from args, or from no arguments, and hands its container to the
            /// modules that take one. Each module goes through Add, and services the explorers need
            /// are registered directly when their module landed in LeftOut. The dialog service and
            /// shutdown wrapper are registered last, so they replace any the modules register. They
            /// are the early scope's own instances, so Early.Dialogs and Early.Shutdowns see what
            /// either container does.
            /// </summary>
            public AppContainer(bool lawEnforcement = false, bool email = false, bool log = false, bool portable = false, bool corporate = false, string[] args = null)
            {
                _early = new EarlyScope(args ?? new string[0]);
                var b = new ContainerBuilder();
                foreach (var module in Modules(_early.Container, lawEnforcement, email, log, portable, corporate))
                    Add(b, module);
                // LeftOut is filled by Add during the loop above, so these checks must come after
                // it.
                if (LeftOut.Contains(typeof(TagsCommentsAndProfilesModule)))
                {
                    // SingleInstance keeps one tags provider and one syncing helper for every
                    // consumer.
                    b.RegisterType<Zaldaro.Analysis.DataProviders.Tags.TagsProvider>().As<Zaldaro.Analysis.DataProviders.Tags.ITagsProvider>().SingleInstance();
                    b.RegisterType<Zaldaro.Manager.Syncing.TagSyncingHelper>().As<Zaldaro.Manager.Syncing.ITagSyncingHelper>().SingleInstance();
                }
                if (LeftOut.Contains(typeof(KeyBindingsModule)))
                    b.RegisterType<Zaldaro.ViewModels.KeyBindings.ExplorerKeyBindingHelper>().As<Zaldaro.ViewModels.KeyBindings.IExplorerKeyBindingHelper>().SingleInstance();
                b.RegisterInstance<IDialogService>(_early.Dialogs);
                b.RegisterInstance<IShutdownWrapper>(_early.Resolve<IShutdownWrapper>());
                _container = b.Build();
            }

            /// <summary>
            /// The initializer runs before the constructor body, so the list exists when Add first
            /// writes to it.
            /// </summary>
            public List<Type> LeftOut { get; } = new List<Type>();

            public EarlyScope Early => _early;

            public T Resolve<T>() => _container.Resolve<T>();

            public T ResolveKeyed<T>(object key) => _container.ResolveKeyed<T>(key);

            /// <summary>
            /// The application container goes first, then the early scope, which also deletes its
            /// temporary data folder.
            /// </summary>
            public void Dispose()
            {
                _container.Dispose();
                _early.Dispose();
            }

            /// <summary>
            /// Yields every application module with the flags it takes, and gives s, the early
            /// container, to those that read from it. The portable flag gates the last three: when
            /// portable is false, MutableTagsAndCommentsIndexModule comes with corporate or email,
            /// EmailExplorerModule with email, and GooseModule always. With portable true, none of
            /// them is yielded; with email true and portable false, all three are.
            /// </summary>
            private static IEnumerable<Autofac.Core.IModule> Modules(ILifetimeScope s, bool lawEnforcement, bool email, bool log, bool portable, bool corporate)
            {
                yield return new ArtifactModule(lawEnforcement);
                yield return new DateTimeAndCultureModule();
                yield return new LoggingModule();
                yield return new ThreadingModule(s);
                yield return new ExportingLifetimeModule();
                yield return new ApplicationBootstrapperModule();
                yield return new AppMenusModule(s, lawEnforcement, email, portable);
                yield return new ApplicationModule(s);
                yield return new BehavioursModule();
                yield return new ExamineResourcesModule();
                yield return new CardFactoryArtifactModule(s, lawEnforcement);
                yield return new CardFactoryFileSystemModule();
                yield return new CardFactoryModule();
                yield return new CardsProviderModule();
                yield return new CardModule();
                yield return new CaseContextModule();
                yield return new CaseDashboardModule(s, lawEnforcement, portable);
                yield return new CaseTypeModule();
                yield return new ChatThreadModule();
                yield return new CloudModule();
                yield return new ColumnFilterModule();
                yield return new CommandModule();
                yield return new ContextMenuModule();
                yield return new ConvertersModule();
                yield return new DataAnalyticsModule();
                yield return new DataModule(s);
                yield return new DataProviderModule(s);
                yield return new DetailCardModule();
                yield return new DeviceInformationModule();
                yield return new DialogModule(s);
                yield return new DiscUtilsModule();
                yield return new DocumentationModule();
                yield return new EnrichmentModule();
                yield return new ExplorerModule(lawEnforcement, email, log, portable);
                yield return new ExportingModule();
                yield return new EventBrokerModule();
                yield return new FactoryModule();
                yield return new FeaturesModule(s);
                yield return new FileSystemModule();
                yield return new FilterModule();
                yield return new FilterBarArtifactFiltersModule(lawEnforcement, portable);
                yield return new FilterBarFileSystemFiltersModule();
                yield return new FilterBarRegistryFiltersModule();
                yield return new FilterBarRelationshipsFiltersModule();
                yield return new FilterBarTimelineFiltersModule();
                yield return new FindSimilarImagesModule();
                yield return new HashDbModule();
                yield return new HashSetsManagerModule();
                yield return new HelpModule();
                yield return new HitDataModule();
                yield return new HitViewsModule();
                yield return new JobsModule(lawEnforcement, email);
                yield return new KeyBindingsModule();
                yield return new KeywordExamineModule(portable);
                yield return new KeywordsModule();
                yield return new LocateSourceModule();
                yield return new LogExplorerModule();
                yield return new LicensingModule(s);
                yield return new LuceneModule();
                yield return new ManagerModule();
                yield return new MapsModule();
                yield return new MediaModule(lawEnforcement);
                yield return new MiscModule();
                yield return new MessageModule(s);
                yield return new MultiItemCardModule();
                yield return new MultiItemCardFactoryModule(lawEnforcement);
                yield return new OpenCasesModule();
                yield return new OsloModule();
                yield return new PortableCaseModule(s);
                yield return new ProcessModule(portable);
                yield return new RegistryModule();
                yield return new RelationshipModule();
                yield return new ReviewModule();
                yield return new SettingsModule(email);
                yield return new SourceModule();
                yield return new TagsCommentsAndProfilesModule();
                yield return new TelemetryModule(s);
                yield return new ThornModule(s);
                yield return new TimelineModule();
                yield return new UiModule();
                yield return new UpdaterModule();
                yield return new ViewsModule();
                yield return new ViewMiscModule();
                yield return new ViewStateModule();
                yield return new WorldMapModule();
                yield return new RoutesModule();
                yield return new RuntimeTrackerModule();
                if (!portable)
                {
                    if (corporate || email)
                        yield return new MutableTagsAndCommentsIndexModule();
                    if (email)
                        yield return new EmailExplorerModule();
                    yield return new GooseModule(s);
                }
            }

            /// <summary>Registers the module unless its Load needs WPF, which a trial build shows.</summary>
            private void Add(ContainerBuilder builder, Autofac.Core.IModule module)
            {
                // A throwaway builder loads the module alone, then builds and disposes a
                // container, so the module's Load runs here and again in the real build. A failure
                // whose full exception text, inner exceptions included, names
                // PresentationFramework or PresentationCore records the module in LeftOut and
                // skips it.
                try
                {
                    var trial = new ContainerBuilder();
                    trial.RegisterModule(module);
                    trial.Build().Dispose();
                }
                catch (Exception e) when (e.ToString().Contains("PresentationFramework") || e.ToString().Contains("PresentationCore"))
                {
                    LeftOut.Add(module.GetType());
                    return;
                }
                // Only modules whose trial build succeeded are added to the real builder.
                builder.RegisterModule(module);
            }
        }
    }
}
