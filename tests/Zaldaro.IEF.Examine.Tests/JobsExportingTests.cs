/*
 * Checks that the program's Autofac modules for jobs, exporting, analytics, keywords, hash sets,
 * product integrations and Copilot resolve the services a job or command needs, and that switches
 * such as law enforcement, licensing and feature flags change what gets registered. Each test
 * starts a child lifetime scope over an early scope and loads the modules under test into it. Some
 * tests first put an extra scope in between, so that modules that read that scope see a corporate
 * feature or a Goose flag. Small nested doubles record what the bootstrapper registers, load only
 * part of a module, and force features on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Autofac;
using Xunit;
using Zaldaro.ApplicationSettings;
using Zaldaro.Export;
using Zaldaro.Features;
using Zaldaro.IEF.Examine.AppStartup.Bootstrappers;
using Zaldaro.IEF.Examine.Modules;
using Zaldaro.Image.Categorization.Manager;
using Zaldaro.Image.Categorization.Managers;
using Zaldaro.Integrations.Api;
using Zaldaro.Integrations.HashSetsManager;
using Zaldaro.Integrations.Thorn.ViewModels;
using Zaldaro.Jobs;
using Zaldaro.Jobs.Da;
using Zaldaro.Jobs.HitGeoCoordinates;
using Zaldaro.Jobs.MediaExplorer;
using Zaldaro.Manager.Jobs;
using Zaldaro.Manager.Schema;
using Zaldaro.Manager.MutableTagsComments;
using Zaldaro.Model.JobKeys;
using Zaldaro.Analysis.DataProviders.Schema;
using Zaldaro.ViewModels.Classifiers;
using Zaldaro.Copilot.ViewModels;
using Zaldaro.Copilot.ViewModels.Settings;
using Zaldaro.ViewModels.Copilot.Qa;
using Zaldaro.ViewModels.Commands.Enrichment;
using Zaldaro.ViewModels.Commands.FindSimilarImages;
using Zaldaro.ViewModels.Commands.FindSimilarImages.Commands;
using Zaldaro.ViewModels.Commands.OCR;
using Zaldaro.ViewModels.Exporting;
using Zaldaro.ViewModels.Exporting.ExportWizard;
using Zaldaro.ViewModels.Keywords.ManageKeywords;
using Zaldaro.ViewModels.MultiItemCards.Profiles.ManageProfiles;
using static Zaldaro.IEF.Examine.Modules.JobsModule;

namespace Zaldaro.IEF.Examine.Tests
{
    /// <summary>
    /// The application modules for jobs, exporting, analytics, tags, integrations and Goose. Each test builds
    /// a container from the program's modules (with the early scope where a module reads it) and resolves what a job
    /// needs. TagsCommentsAndProfilesModule.Load names WPF's IMultiValueConverter, so under Mono only its
    /// profile and comment registrations (RegisterProfilesAndComments) can run.
    /// </summary>
    public class JobsExportingTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets a fresh early
        /// scope. Settings that one test writes, such as the hash list path or the override flag,
        /// do not carry into the next test.
        /// </summary>
        private readonly EarlyScope _early = new EarlyScope();

        /// <summary>
        /// xUnit calls this after each test. The child scopes the test opened with using are
        /// already disposed by then, so the parent is disposed after its children.
        /// </summary>
        public void Dispose() => _early.Dispose();

        /// <summary>
        /// The application scope over the early one: what AppLoader's modules forward from the early scope (message
        /// bus, settings, threading, the dialog service fake) is seen from there.
        /// </summary>
        private ILifetimeScope Build(params Autofac.Core.IModule[] modules) => Build(_early.Container, modules);

        /// <summary>
        /// Creating the child scope with a configuration action puts the modules' registrations on
        /// top of the parent's. Services from the parent still resolve, and any service registered
        /// again here takes precedence in this scope. The caller owns the scope that is returned
        /// and must dispose it before the parent.
        /// </summary>
        private static ILifetimeScope Build(ILifetimeScope initialScope, params Autofac.Core.IModule[] modules) =>
            initialScope.BeginLifetimeScope(builder =>
            {
                // Order matters here: when a single service is resolved, Autofac returns its last
                // registration, while an IEnumerable resolve collects them all.
                foreach (var module in modules)
                    builder.RegisterModule(module);
            });

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void JobsManagerResolvesWithItsFactoriesEachUnderItsOwnKeyAndTheMediaJobOnlyWithLawEnforcement(bool lawEnforcement)
        {
            // The law enforcement flag is the first constructor argument, and the theory runs with
            // it both on and off. The second argument stays false in every test.
            using (var container = Build(new JobsModule(lawEnforcement, false)))
            {
                Assert.IsType<JobsManager>(container.Resolve<IJobsManager>());
                var factories = container.Resolve<IEnumerable<IJobFactory>>().ToList();
                // The two counts differ by one, and that one factory is the media explorer job
                // factory checked on the next line.
                Assert.Equal(lawEnforcement ? 17 : 16, factories.Count);
                Assert.Equal(lawEnforcement, factories.OfType<MediaExplorerJobFactory>().Any());
                // Keyed and As<IJobFactory> on one singleton: the keyed lookup is the listed instance.
                Assert.Same(factories.OfType<IndexingJobFactory>().Single(), container.ResolveKeyed<IJobFactory>(JobTypeKeys.IndexingJobKey));
                Assert.Same(factories.OfType<HitGeoCoordinateJobFactory>().Single(), container.ResolveKeyed<IJobFactory>(JobTypeKeys.HitGeoCoordinateJobKey));

                // JobsBootstrapper registers each factory under its own key: one key type a factory, and every job key that
                // JobsModule registers is the key of a factory.
                var manager = new RecordingJobsManager();
                // The bootstrapper gets the recording manager in place of the real JobsManager.
                // That way every Register call it makes is captured as a key and factory pair, in
                // the order the calls are made.
                new JobsBootstrapper(container.Resolve<IJobProgressReporterFactory>(), container.Resolve<Zaldaro.Analysis.DataProviders.PostProcessing.ICustomJobReporterProvider>(), manager, factories).Bootstrap();
                // Assert.Equal compares the two sequences in order. So each factory must be
                // registered once, in the same order the container listed them.
                Assert.Equal(factories, manager.Registered.Select(r => r.Item2));
                var keyTypes = manager.Registered.Select(r => r.Item1.GetType()).ToList();
                // Because the number of distinct key types equals the number of factories, no two
                // factories share a key type.
                Assert.Equal(factories.Count, keyTypes.Distinct().Count());
                Assert.IsType<IndexingJobKey>(manager.Registered.Single(r => r.Item2 is IndexingJobFactory).Item1);
                // The media explorer key stays registered even without law enforcement, as the
                // next test shows when it resolves it with the flag off. Its factory is missing in
                // that case, so the key is left out of the check then.
                foreach (var key in Enum.GetValues(typeof(JobTypeKeys)).Cast<JobTypeKeys>().Where(k => container.IsRegisteredWithKey<IJobTypeKey>(k) && (lawEnforcement || k != JobTypeKeys.MediaExplorerJobKey)))
                    Assert.Contains(container.ResolveKeyed<IJobTypeKey>(key).GetType(), keyTypes);
                // The media results helper joins only with law enforcement; a single resolve gets the artifacts one.
                Assert.Equal(lawEnforcement ? 2 : 1, container.Resolve<IEnumerable<IAnalyticsShowResultsHelper>>().Count());
                // Resolving a single helper returns the last registration, which is the artifacts
                // helper in both cases.
                Assert.IsType<AnalyticsShowArtifactsResults>(container.Resolve<IAnalyticsShowResultsHelper>());
            }
        }

        [Fact]
        public void EachJobKeyResolvesItsKeyTypeAndTheSchemaUpgraderGetsTheSchemaKey()
        {
            using (var container = Build(new JobsModule(false, false)))
            {
                // Every enum member except chat classification resolves a key class with the same
                // name. For example, JobTypeKeys.IndexingJobKey gives an IndexingJobKey, which
                // matches the type asserted for the indexing factory above.
                foreach (var key in Enum.GetValues(typeof(JobTypeKeys)).Cast<JobTypeKeys>().Where(k => k != JobTypeKeys.ChatClassificationJobKey))
                    Assert.Equal(key.ToString(), container.ResolveKeyed<IJobTypeKey>(key).GetType().Name);

                // The chat classification key serves only the serializer.
                Assert.False(container.IsRegisteredWithKey<IJobTypeKey>(JobTypeKeys.ChatClassificationJobKey));
                // The serializer is registered under the same enum value, even though no
                // IJobTypeKey is registered under it.
                Assert.IsType<Zaldaro.Jobs.Da.ChatClassification.ClassificationJobSerializer>(container.ResolveKeyed<IJobSerializer>(JobTypeKeys.ChatClassificationJobKey));

                var schemaKey = container.ResolveKeyed<IJobTypeKey>(JobTypeKeys.SchemaUpgradeJobKey);
                // The cast to SchemaUpgrader throws if ISchemaUpgrader is registered as some other
                // type, and that fails the test.
                Assert.Same(schemaKey, ((SchemaUpgrader)container.Resolve<ISchemaUpgrader>()).JobTypeKey);
                // Resolving the key a second time returns the same instance, so the upgrader and
                // other keyed lookups share one schema key.
                Assert.Same(schemaKey, container.ResolveKeyed<IJobTypeKey>(JobTypeKeys.SchemaUpgradeJobKey));
                // Only the media explorer key is made anew on each lookup.
                Assert.NotSame(container.ResolveKeyed<IJobTypeKey>(JobTypeKeys.MediaExplorerJobKey), container.ResolveKeyed<IJobTypeKey>(JobTypeKeys.MediaExplorerJobKey));
            }
        }

        [Fact]
        public void ExporterWizardAndParameterFactoriesResolveUnderTheirKeys()
        {
            // The lifetime module is loaded first. The unkeyed result below shows that
            // ExportingModule does not replace its unkeyed parameter factory.
            using (var container = Build(new ExportingLifetimeModule(), new ExportingModule()))
            {
                Assert.IsType<ExporterFactory>(container.Resolve<IExporterFactory>());
                // One instance in this scope serves both the concrete factory type and its
                // interface.
                Assert.Same(container.Resolve<ExportWizardViewModelFactory>(), container.Resolve<IExportWizardViewModelFactory>());

                // The helper casts to the concrete factory in order to read its ExportType. A key
                // that is not registered throws, and that fails the test instead of producing a
                // default value.
                ExportType TypeUnder(string key) => ((ExportCommandParameterFactory)container.ResolveKeyed<IExportCommandParameterFactory>(key)).ExportType;
                Assert.Equal(ExportType.General, TypeUnder(ExportingModule.ExportCommandParameterFactoryNoneKey));
                Assert.Equal(ExportType.VICTim2Format, TypeUnder(ExportingModule.ExportCommandParameterFactoryVic2Key));
                Assert.Equal(ExportType.VICTim13Format, TypeUnder(ExportingModule.ExportCommandParameterFactoryVic13Key));
                // The unkeyed factory is ExportingLifetimeModule's.
                Assert.Equal(ExportType.MultipleWithChildren, ((ExportCommandParameterFactory)container.Resolve<IExportCommandParameterFactory>()).ExportType);
            }
        }

        [Fact]
        public void ManageProfilesResolvesThroughTheModulesOwnProfileRegistrations()
        {
            // Only the profile and comment registrations are loaded, so the WPF converter types in
            // the full Load are never touched.
            using (var container = Build(new ProfilesAndCommentsOnly()))
            {
                Assert.IsType<ManageProfilesCommand>(container.Resolve<IManageProfilesCommand>());
                Assert.IsType<ManageProfilesViewModelFactory>(container.Resolve<IManageProfilesViewModelFactory>());
                // Resolving an IEnumerable counts registrations from this scope and its parents,
                // so the early scope's message bus clients are included in the two.
                Assert.Equal(2, container.Resolve<IEnumerable<Zaldaro.Messaging.IMessageBusClient>>().Count());
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ClassifierDialogsTakeTheMutableTagIndexOnlyWhenItIsRegistered(bool withIndex)
        {
            // DataAnalyticsModule is always loaded. The mutable tag index module is added only in
            // the theory case that has the index.
            var modules = new List<Autofac.Core.IModule> { new DataAnalyticsModule() };
            if (withIndex)
                modules.Add(new MutableTagsAndCommentsIndexModule());
            using (var container = Build(modules.ToArray()))
            {
                // The dialog factory resolves in both cases. When no sync controller is
                // registered, its SyncController is null instead of the resolve failing.
                var factory = (RunClassifiersDialogFactory)container.Resolve<IRunClassifiersDialogFactory>();
                if (withIndex)
                    Assert.Same(container.Resolve<IMutableTagsCommentsSyncController>(), factory.SyncController);
                else
                    Assert.Null(factory.SyncController);
            }
        }

        [Fact]
        public void AnalyticsCommandsAndTheOcrHelperResolveAndOcrIsNotLicensed()
        {
            // The licensing and features modules are given the early container, because they read
            // services from it.
            using (var container = Build(new DataAnalyticsModule(), new LicensingModule(_early.Container), new FeaturesModule(_early.Container), new JobsModule(false, false), new FindSimilarImagesModule()))
            {
                Assert.IsType<RunChatClassifiersCommand>(container.ResolveKeyed<ICommand>(DataAnalyticsModule.RunChatClassifiersCommandKey));
                Assert.IsType<RunPictureClassifiersCommand>(container.ResolveKeyed<ICommand>(DataAnalyticsModule.RunPictureClassifiersCommandKey));
                Assert.IsType<ExtractTextFromImagesCommand>(container.ResolveKeyed<ICommand>(DataAnalyticsModule.ExtractTextFromImagesCommandKey));

                // Both OCR keys give the licensing library's one feature, and the refusing licence leaves it off.
                var ocr = ((OcrExtractTextHelper)container.Resolve<IOcrExtractTextHelper>()).Feature;
                Assert.Same(ocr, container.ResolveKeyed<Zaldaro.Licensing.Interfaces.IFeature>(FeaturesModule.ZaldaroOCRFeature));
                Assert.False(ocr.IsLicensed);
                // JobsModule's OCR controller asks for the other key and finds the same feature.
                var controller = container.ComponentRegistry.Registrations.Single(r => r.Activator.LimitType == typeof(OcrFeatureController));
                Assert.Same(ocr, ((OcrFeatureController)container.ResolveComponent(controller, Enumerable.Empty<Autofac.Core.Parameter>())).Feature);

                var findSimilar = (FindSimilarContainer)container.Resolve<IFindSimilarContainer>();
                // Assert.IsType hands back the value already cast, so the properties of the build
                // command can be read straight away.
                var build = Assert.IsType<BuildFindSimilarCommand>(findSimilar.BuildFindSimilarCommand);
                Assert.True(build.UseCbirState);
                // The build command holds the same shared feature vector extraction key that a
                // keyed lookup returns.
                Assert.Same(container.ResolveKeyed<IJobTypeKey>(JobTypeKeys.FeatureVectorExtractionJobKey), build.JobTypeKey);
                Assert.IsType<FindSimilarCaseImageCommand>(findSimilar.FindSimilarCaseImageCommand);
                Assert.IsType<FindSimilarExternalImageCommand>(findSimilar.FindSimilarExternalImageCommand);
                // The command under the no-CBIR key is the same type as the default one, but its
                // UseCbirState is false.
                Assert.False(((BuildFindSimilarCommand)container.ResolveKeyed<ICommand>(FindSimilarImagesModule.BuildFindSimilarNoCbirKey)).UseCbirState);
            }
        }

        [Fact]
        public void KeywordsCloudAndTranslationResolveAndTranslationStartsWithTheOtherBootstrappers()
        {
            // KeywordExamineModule is built with false. Cloud and enrichment supply the cloud
            // account command and the translation bootstrapper.
            using (var container = Build(new KeywordExamineModule(false), new CloudModule(), new EnrichmentModule()))
            {
                Assert.IsType<ManageKeywordsCommand>(container.Resolve<IManageKeywordsCommand>());
                Assert.IsType<Zaldaro.ViewModels.Commands.AddNewCloudAccountCommand>(container.ResolveKeyed<ICommand>(CloudModule.AddNewCloudAccountCommandKey));
                Assert.IsType<TranslateCommand>(container.Resolve<ITranslateCommand>());
                // Single fails if TranslationBootstrapper is registered zero times, or more than
                // once, among the async bootstrappers.
                var bootstrapper = container.Resolve<IEnumerable<IAsyncBootstrapper>>().OfType<TranslationBootstrapper>().Single();
                // Wait returns false if the task is still running after five seconds, so a
                // bootstrap that hangs fails the test instead of blocking it. If the task faults,
                // Wait throws.
                Assert.True(bootstrapper.BootstrapAsync().Wait(5000));
            }
        }

        [Theory]
        [InlineData(" ", false)]
        [InlineData(null, false)]
        [InlineData("hashes.db", true)]
        public void HashSetsResolveAndTheHashListPathFallsBackToTheDefaultWhenBlank(string stored, bool kept)
        {
            // The value is written through the early scope's global store, and that store is
            // disposed before the module under test reads it.
            using (var globalStore = _early.Resolve<IAppSettingsGlobalDataStoreFactory>().GetGlobalDataStore())
                globalStore.ApplicationSetting.SetValue("HashListStorageLocation", stored);
            using (var container = Build(new HashSetsManagerModule()))
            {
                Assert.NotNull(container.Resolve<IHashSetsManagerController>());
                var configuration = (HashListDbManagerConfiguration)container.Resolve<IHashListDbManagerConfiguration>();
                // The blank string " " and null both fall back to DefaultDatabasePath. A stored
                // "hashes.db" is kept exactly as written.
                Assert.Equal(kept ? stored : HashDatabaseLocationManager.DefaultDatabasePath, configuration.DatabasePath);
            }
        }

        [Theory]
        [InlineData(false, false, true)]
        [InlineData(true, false, false)]
        [InlineData(true, true, true)]
        public void ThornJoinsTheProductIntegrationsUnlessCorporateWithoutTheOverride(bool corporate, bool overrideSetting, bool thorn)
        {
            // The override is set in the early settings before any scope is built, so the modules
            // read it when they decide whether to register Thorn.
            _early.Resolve<IApplicationSettings>().Set(SettingsKey.OVERRIDE_ATIX_CORP_PRODUCT_INTEGRATION, overrideSetting);
            // The corporate edition is given the way its feature would be on, not by a licence.
            using (var initialScope = _early.Container.BeginLifetimeScope(b =>
                   {
                       // The corporate feature is registered under its key only when the case is
                       // corporate. Otherwise the key resolves to whatever the early scope gives.
                       if (corporate)
                           b.RegisterInstance<IFeature>(new OnFeature()).Keyed<IFeature>("AxiomCorporateFeature");
                   }))
            using (var container = Build(initialScope, new ReviewModule(), new OsloModule(), new HashSetsManagerModule(), new ThornModule(initialScope)))
            {
                var integrations = container.Resolve<IEnumerable<IProductIntegration>>().ToList();
                // Review, Oslo and the hash sets manager always supply three integrations. Thorn
                // is the fourth: it is missing when corporate without the override, and present
                // when not corporate or when the override is set.
                Assert.Equal(thorn ? 4 : 3, integrations.Count);
                // Casting to object makes == a reference comparison between different interface
                // types. This shows the listed integration is the same instance as the one a
                // direct resolve returns.
                Assert.Contains(integrations, i => i == (object)container.Resolve<IHashSetsManagerIntegration>());
                Assert.Contains(integrations, i => i == (object)container.Resolve<IReviewIntegration>());
                Assert.Contains(integrations, i => i == (object)container.Resolve<IOsloIntegration>());
                Assert.Equal(thorn, integrations.Any(i => i is ThornProductIntegration));
                // The Thorn bootstrapper is registered together with the integration, so the two
                // appear or disappear together.
                Assert.Equal(thorn, container.Resolve<IEnumerable<IBootstrapper>>().OfType<ThornBootStrapper>().Any());
            }
        }

        [Theory]
        [InlineData(true, false, true)]
        [InlineData(false, false, false)]
        [InlineData(true, true, false)]
        public void CopilotIsRegisteredOnlyWithGooseOnAndNoPortableCaseAndItsTabsGetTheKeyedServices(bool goose, bool portable, bool registered)
        {
            // A case folder is made only for the portable run, and the finally block deletes it.
            var caseFolder = portable ? EarlyContainerTests.MakeCase() : null;
            try
            {
                // The portable run builds its own early scope from the case folder and the
                // portable flag. The class-level early scope is not used in this test.
                using (var early = portable ? new EarlyScope(new[] { caseFolder, "--portable-case" }) : new EarlyScope())
                using (var initialScope = early.Container.BeginLifetimeScope(b =>
                       {
                           // With Goose on, the wrapper is registered in the middle scope. It
                           // takes precedence over the early feature manager, which it wraps, for
                           // the modules that read that scope.
                           if (goose)
                               b.RegisterInstance<IFeatureManager>(new GooseOn(early.Resolve<IFeatureManager>()));
                       }))
                using (var container = Build(initialScope, new ArtifactModule(false), new TelemetryModule(initialScope), new GooseModule(initialScope)))
                {
                    // Copilot is registered only when Goose is on and the case is not portable.
                    // Goose off, or a portable case, leaves the key unregistered.
                    Assert.Equal(registered, container.IsRegisteredWithKey<Zaldaro.Controls.ViewModels.Dialogs.IDialogViewModel>(Integration.Copilot));
                    // Returning here still runs the finally block, so the case folder is deleted
                    // in every outcome.
                    if (!registered)
                        return;
                    // The lambda registration, last under the key, builds the dialog with the tabs in order.
                    var dialog = (CopilotDialogViewModel)container.ResolveKeyed<Zaldaro.Controls.ViewModels.Dialogs.IDialogViewModel>(Integration.Copilot);
                    // DefaultTab holds a Type, not a tab instance.
                    Assert.Equal(typeof(QaCopilotTabViewModel), dialog.DefaultTab);
                    Assert.Equal(4, dialog.Tabs.Count());
                    // The REY GA4 manager keyed in the early scope and the artifact group lookup keyed by explorer reach the tabs.
                    var reyGa4 = early.Container.ResolveKeyed<Zaldaro.Analytics.IProductAwareAnalyticsManager>("REY_GA4_MANAGER_KEY");
                    // GetProperty returns null when a tab has no property with that name. The call
                    // to GetValue then throws, and the test fails.
                    object Property(object tab, string name) => tab.GetType().GetProperty(name).GetValue(tab);
                    // Every tab gets the early scope's keyed analytics manager instance, not a new
                    // one built in the child scope.
                    Assert.All(dialog.Tabs, tab => Assert.Same(reyGa4, Property(tab, "AnalyticsManager")));
                    // The settings tab is left out, because only the other tabs are checked for an
                    // artifact group lookup.
                    Assert.All(dialog.Tabs.Where(t => !(t is SettingsCopilotTabViewModel)), tab => Assert.NotNull(Property(tab, "ArtifactGroupLookup")));
                }
            }
            finally
            {
                if (caseFolder != null)
                    Directory.Delete(caseFolder, true);
            }
        }

        private sealed class RecordingJobsManager : IJobsManager
        {
            /// <summary>
            /// The list holds one key and factory pair for each Register call, in the order the
            /// calls were made.
            /// </summary>
            public List<Tuple<object, IJobFactory>> Registered { get; } = new List<Tuple<object, IJobFactory>>();
            /// <summary>
            /// The key is stored as given, so the test can later check its runtime type.
            /// </summary>
            public void Register(object jobTypeKey, IJobFactory jobFactory) => Registered.Add(Tuple.Create(jobTypeKey, jobFactory));
        }

        /// <summary>The profile and comment registrations, which the module keeps reusable for a derived module.</summary>
        private sealed class ProfilesAndCommentsOnly : TagsCommentsAndProfilesModule
        {
            /// <summary>
            /// Load is overridden without calling base.Load, so only the profile and comment
            /// registrations are added to the builder.
            /// </summary>
            protected override void Load(ContainerBuilder builder) => RegisterProfilesAndComments(builder);
        }

        /// <summary>The early feature manager with the Goose flag on, as a build whose configuration turns it on.</summary>
        private sealed class GooseOn : IFeatureManager
        {
            /// <summary>
            /// This wrapped manager answers every call except a lookup of the Goose flag.
            /// </summary>
            private readonly IFeatureManager _features;
            public GooseOn(IFeatureManager features) => _features = features;
            /// <summary>
            /// Open and AddProvider pass straight to the wrapped manager, so providers that are
            /// added still reach it.
            /// </summary>
            public void Open() => _features.Open();
            public void AddProvider(IFeatureProvider provider) => _features.AddProvider(provider);
            /// <summary>
            /// Only the Goose flag is answered with an always-on feature, and a new one is created
            /// on each lookup. Every other flag comes from the wrapped manager.
            /// </summary>
            public IFeature this[string flag] => flag == ExamineFeatureFlags.PROJECT_GOOSE ? new OnFeature() : _features[flag];
        }

        private sealed class OnFeature : IFeature
        {
            /// <summary>
            /// Enabled is always true. The corporate test uses this same class for the keyed
            /// corporate feature.
            /// </summary>
            public bool Enabled => true;
        }
    }
}
