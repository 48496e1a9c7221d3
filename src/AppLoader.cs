/*
 * Starts the application in two container stages. The constructor builds a small early Autofac
 * container from command-line, messaging, threading, licensing and other early modules, keeps it
 * in a static field, and runs its synchronous bootstrappers straight away. LoadApplicationScope
 * then reads mode, license and feature flags from that early container through ModuleHelper. It
 * uses those flags to choose and configure the modules of the full application scope, which
 * callers such as AppStartupManager resolve from afterwards. BootstrapAsync runs the early
 * container's asynchronous bootstrappers, and disposing the loader disposes the application scope.
 */
using Autofac;
using System;
using System.Threading.Tasks;
using System.Windows;
using Zaldaro.IEF.Examine.AppStartup;
using Zaldaro.IEF.Examine.Logging;
using Zaldaro.IEF.Examine.Modules;
using Zaldaro.IEF.Examine.Modules.Cards;
using Zaldaro.IEF.Examine.Modules.EarlyModules;
using Zaldaro.IEF.Examine.SplashScreen;
using Zaldaro.Messaging;
using Zaldaro.Model.Case.CaseTypes;
using Zaldaro.PostProcessing.Keywords;

namespace Zaldaro.IEF.Examine
{
    public sealed class AppLoader : IDisposable
    {
        /// <summary>
        /// Static so that the static build and bootstrap methods can reach it, which means
        /// constructing another AppLoader replaces the container they all read. Many application
        /// modules below receive this container in their constructors.
        /// </summary>
        private static ILifetimeScope _initialComponents;
        private readonly System.Windows.Application _app;
        private readonly string[] _args;
        /// <summary>
        /// Null in normal runs. When it is set, the splash screen is not shown and this bus is
        /// handed to the early messaging module.
        /// </summary>
        private readonly IMessageBus _testMessageBus;

        public AppLoader(System.Windows.Application app, string[] args, IMessageBus testMessageBus)
        {
            _app = app;
            _args = args;
            _testMessageBus = testMessageBus;

            // The early container must exist before BootstrapCulture, which resolves its
            // bootstrapper from the static field.
            BuildInitialComponents(_app, _testMessageBus, _args);
            BootstrapCulture();
        }

        /// <summary>
        /// Null until LoadApplicationScope has completed. AppStartupManager.Setup and Dispose both
        /// read it, so that call must be awaited first.
        /// </summary>
        public ILifetimeScope ApplicationScope { get; private set; }
        
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The build is asynchronous because it reports splash progress. The property is assigned
        /// only after the whole build finishes, so no caller sees a partly built scope.
        /// </summary>
        public async Task LoadApplicationScope()
        {
            ApplicationScope = await BuildApplicationLifetimeScope();
        }

        public async Task BootstrapAsync()
        {
            // Resolves from the early container, not ApplicationScope, so this runs the early
            // bootstrappers; AppStartupManager runs the application scope's own ones.
            var bootstrapper = _initialComponents.Resolve<IApplicationBootstrapper>();
            await bootstrapper.BootstrapAllAsync();
        }

        private static void BootstrapCulture()
        {
            var bootstrapper = _initialComponents.Resolve<IApplicationBootstrapper>();
            bootstrapper.BootstrapAllSynchronous();
        }

        private static void BuildInitialComponents(System.Windows.Application app, IMessageBus testMessageBus, string[] args)
        {
            // The splash is shown only when there is no test bus. With a test bus, every later
            // SplashScreenWrapper report and flag call does nothing, because no window is showing.
            if (testMessageBus == null)
            {
                SplashScreenWrapper.Show();
            }

            // With Autofac, when two modules register the same service, a plain Resolve returns
            // the last registration, so module order decides which one wins.
            var container = new ContainerBuilder();
            container.RegisterModule(new EarlyCommandLineModule(args));
            container.RegisterModule(new EarlyMessageModule(testMessageBus));
            container.RegisterModule<EarlyThreadingModule>();
            container.RegisterModule<EarlyPortableCaseModule>();
            container.RegisterModule<CaseTypeModule>();
            container.RegisterModule<EarlyFeatureModule>();
            container.RegisterModule<EarlyTelemetryModule>();
            container.RegisterModule<EarlyLoggerModule>();
            container.RegisterModule(new EarlyLicensingModule(app));
            container.RegisterModule<EarlyApplicationBootstrapperModule>();

            _initialComponents = container.Build();
        }

        /// <summary>
        /// Every flag comes from the early container, so this can only run after the constructor
        /// has built it.
        /// </summary>
        private static async Task<ILifetimeScope> BuildApplicationLifetimeScope()
        {
            // Build creates a separate container, not a child of the early one, so services needed
            // here must be registered again; CaseTypeModule below is one example.
            var builder = new ContainerBuilder();

            var moduleHelper = new ModuleHelper(_initialComponents);

            // Sets the splash corporate flag before the first progress step. That step is 1 of 6
            // here, and AppStartupManager reports steps 2 through 6.
            await SplashScreenWrapper.IsCyber(moduleHelper.IsCorporateAxiom);
            await SplashScreenWrapper.ReportAsync(1);

            // Flag values are read once and passed into the module constructors as plain booleans,
            // so each module's choices are fixed for the lifetime of this scope.
            builder.RegisterModule(new ArtifactModule(moduleHelper.IsLawEnforcementFeaturesEnabled));
            builder.RegisterModule<DateTimeAndCultureModule>();
            builder.RegisterModule<LoggingModule>();
            builder.RegisterModule(new ThreadingModule(_initialComponents));
            builder.RegisterModule<ExportingLifetimeModule>();
            builder.RegisterModule(new ApplicationBootstrapperModule());
            builder.RegisterModule(new AppMenusModule(_initialComponents, moduleHelper.IsLawEnforcementFeaturesEnabled, moduleHelper.IsEmailExplorerEnabled, moduleHelper.IsPortableCase));
            builder.RegisterModule(new ApplicationModule(_initialComponents));
            builder.RegisterModule<BehavioursModule>();
            builder.RegisterModule<ExamineResourcesModule>();
            builder.RegisterModule(new CardFactoryArtifactModule(_initialComponents, moduleHelper.IsLawEnforcementFeaturesEnabled));
            builder.RegisterModule<CardFactoryFileSystemModule>();
            builder.RegisterModule<CardFactoryModule>();
            builder.RegisterModule<CardsProviderModule>();
            builder.RegisterModule<CardModule>();
            builder.RegisterModule<CaseContextModule>();
            builder.RegisterModule(new CaseDashboardModule(_initialComponents, moduleHelper.IsLawEnforcementFeaturesEnabled, moduleHelper.IsPortableCase));
            builder.RegisterModule<CaseTypeModule>();
            builder.RegisterModule<ChatThreadModule>();
            builder.RegisterModule<CloudModule>();
            builder.RegisterModule<ColumnFilterModule>();
            builder.RegisterModule<CommandModule>();
            builder.RegisterModule<ContextMenuModule>();
            builder.RegisterModule<Modules.ViewRelatedModules.ConvertersModule>();
            builder.RegisterModule<DataAnalyticsModule>();
            builder.RegisterModule(new DataModule(_initialComponents));
            builder.RegisterModule(new DataProviderModule(_initialComponents));
            builder.RegisterModule<DetailCardModule>();
            builder.RegisterModule<DeviceInformationModule>();
            builder.RegisterModule(new Modules.ViewRelatedModules.DialogModule(_initialComponents));
            builder.RegisterModule<DiscUtilsModule>();
            builder.RegisterModule<DocumentationModule>();
            builder.RegisterModule<EnrichmentModule>();
            builder.RegisterModule(new ExplorerModule(moduleHelper.IsLawEnforcementFeaturesEnabled, moduleHelper.IsEmailExplorerEnabled, moduleHelper.IsLogExplorerEnabled, moduleHelper.IsPortableCase));
            builder.RegisterModule<ExportingModule>();
            builder.RegisterModule<EventBrokerModule>();
            builder.RegisterModule<FactoryModule>();
            builder.RegisterModule(new FeaturesModule(_initialComponents));
            builder.RegisterModule<FileSystemModule>();
            builder.RegisterModule<FilterModule>();
            builder.RegisterModule(new Modules.FilterBars.FilterBarArtifactFiltersModule(moduleHelper.IsLawEnforcementFeaturesEnabled, moduleHelper.IsPortableCase));
            builder.RegisterModule<Modules.FilterBars.FilterBarFileSystemFiltersModule>();
            builder.RegisterModule<Modules.FilterBars.FilterBarRegistryFiltersModule>();
            builder.RegisterModule<Modules.FilterBars.FilterBarRelationshipsFiltersModule>();
            builder.RegisterModule<Modules.FilterBars.FilterBarTimelineFiltersModule>();
            builder.RegisterModule<FindSimilarImagesModule>();
            builder.RegisterModule<HashDbModule>();
            builder.RegisterModule<HashSetsManagerModule>();
            builder.RegisterModule<HelpModule>();
            builder.RegisterModule<HitDataModule>();
            builder.RegisterModule<Modules.ViewRelatedModules.HitViewsModule>();
            builder.RegisterModule(new JobsModule(moduleHelper.IsLawEnforcementFeaturesEnabled, moduleHelper.IsEmailExplorerEnabled));
            builder.RegisterModule<KeyBindingsModule>();
            builder.RegisterModule(new KeywordExamineModule(moduleHelper.IsPortableCase));
            builder.RegisterModule<KeywordsModule>();
            builder.RegisterModule<LocateSourceModule>();
            builder.RegisterModule<LogExplorerModule>();
            builder.RegisterModule(new LicensingModule(_initialComponents));
            builder.RegisterModule<LuceneModule>();
            builder.RegisterModule<ManagerModule>();
            builder.RegisterModule<MapsModule>();
            builder.RegisterModule(new MediaModule(moduleHelper.IsLawEnforcementFeaturesEnabled));
            builder.RegisterModule<MiscModule>();
            builder.RegisterModule(new MessageModule(_initialComponents));
            builder.RegisterModule<MultiItemCardModule>();
            builder.RegisterModule(new MultiItemCardFactoryModule(moduleHelper.IsLawEnforcementFeaturesEnabled));
            builder.RegisterModule<OpenCasesModule>();
            builder.RegisterModule<OsloModule>();
            builder.RegisterModule(new PortableCaseModule(_initialComponents));
            builder.RegisterModule(new ProcessModule(moduleHelper.IsPortableCase));
            builder.RegisterModule<RegistryModule>();
            builder.RegisterModule<RelationshipModule>();
            builder.RegisterModule<ReviewModule>();
            builder.RegisterModule(new SettingsModule(moduleHelper.IsEmailExplorerEnabled));
            builder.RegisterModule<SourceModule>();
            builder.RegisterModule<TagsCommentsAndProfilesModule>();
            builder.RegisterModule(new TelemetryModule(_initialComponents));
            builder.RegisterModule(new ThornModule(_initialComponents));
            builder.RegisterModule<TimelineModule>();
            builder.RegisterModule<UiModule>();
            builder.RegisterModule<UpdaterModule>();
            builder.RegisterModule<Modules.ViewRelatedModules.ViewsModule>();
            builder.RegisterModule<Modules.ViewRelatedModules.ViewMiscModule>();
            builder.RegisterModule<Modules.ViewRelatedModules.ViewStateModule>();
            builder.RegisterModule<WorldMapModule>();
            builder.RegisterModule<RoutesModule>();
            builder.RegisterModule<RuntimeTrackerModule>();

            // Portable cases skip all three optional registrations below.
            if (!moduleHelper.IsPortableCase)
            {
                // Example: Corporate mode without the email licence gives true || false, so the
                // index module is registered but EmailExplorerModule below is not.
                if (moduleHelper.IsCorporateAxiom || moduleHelper.IsEmailExplorerEnabled)
                {
                    builder.RegisterModule<MutableTagsAndCommentsIndexModule>();
                }

                if (moduleHelper.IsEmailExplorerEnabled)
                {
                    builder.RegisterModule<EmailExplorerModule>();
                }
                
                builder.RegisterModule(new GooseModule(_initialComponents));
            }

            return builder.Build();
        }

        private bool _disposedValue; // To detect redundant calls

        /// <summary>
        /// The flag makes every Dispose call after the first do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing)
                {
                    ApplicationScope.Dispose();
                }

                _disposedValue = true;
            }
        }
    }
}
