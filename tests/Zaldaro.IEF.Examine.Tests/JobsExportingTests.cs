using System;
using System.Collections.Generic;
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

namespace Zaldaro.IEF.Examine.Tests
{
    /// <summary>
    /// Issue 7: the application modules for jobs, exporting, analytics, tags, integrations and Goose. Each test builds
    /// a container from the program's modules (with the early scope where a module reads it) and resolves what a job
    /// needs. TagsCommentsAndProfilesModule.Load names WPF's IMultiValueConverter, so under Mono only its
    /// profile and comment registrations (RegisterProfilesAndComments) can run.
    /// </summary>
    public class JobsExportingTests : IDisposable
    {
        private readonly EarlyScope _early = new EarlyScope();

        public void Dispose() => _early.Dispose();

        /// <summary>
        /// The application scope over the early one: what AppLoader's modules forward from the early scope (message
        /// bus, settings, threading, the dialog service fake) is seen from there.
        /// </summary>
        private ILifetimeScope Build(params Autofac.Core.IModule[] modules) => Build(_early.Container, modules);

        private static ILifetimeScope Build(ILifetimeScope initialScope, params Autofac.Core.IModule[] modules) =>
            initialScope.BeginLifetimeScope(builder =>
            {
                foreach (var module in modules)
                    builder.RegisterModule(module);
            });

        [Fact]
        public void ManageProfilesResolvesThroughTheModulesOwnProfileRegistrations()
        {
            using (var container = Build(new ProfilesAndCommentsOnly()))
            {
                Assert.IsType<ManageProfilesCommand>(container.Resolve<IManageProfilesCommand>());
                Assert.IsType<ManageProfilesViewModelFactory>(container.Resolve<IManageProfilesViewModelFactory>());
                Assert.Equal(2, container.Resolve<IEnumerable<Zaldaro.Messaging.IMessageBusClient>>().Count());
            }
        }

        [Fact]
        public void KeywordsCloudAndTranslationResolveAndTranslationStartsWithTheOtherBootstrappers()
        {
            using (var container = Build(new KeywordExamineModule(false), new CloudModule(), new EnrichmentModule()))
            {
                Assert.IsType<ManageKeywordsCommand>(container.Resolve<IManageKeywordsCommand>());
                Assert.IsType<Zaldaro.ViewModels.Commands.AddNewCloudAccountCommand>(container.ResolveKeyed<ICommand>(CloudModule.AddNewCloudAccountCommandKey));
                Assert.IsType<TranslateCommand>(container.Resolve<ITranslateCommand>());
                var bootstrapper = container.Resolve<IEnumerable<IAsyncBootstrapper>>().OfType<TranslationBootstrapper>().Single();
                Assert.True(bootstrapper.BootstrapAsync().Wait(5000));
            }
        }

        [Theory]
        [InlineData(" ", false)]
        [InlineData(null, false)]
        [InlineData("hashes.db", true)]
        public void HashSetsResolveAndTheHashListPathFallsBackToTheDefaultWhenBlank(string stored, bool kept)
        {
            using (var globalStore = _early.Resolve<IAppSettingsGlobalDataStoreFactory>().GetGlobalDataStore())
                globalStore.ApplicationSetting.SetValue("HashListStorageLocation", stored);
            using (var container = Build(new HashSetsManagerModule()))
            {
                Assert.NotNull(container.Resolve<IHashSetsManagerController>());
                var configuration = (HashListDbManagerConfiguration)container.Resolve<IHashListDbManagerConfiguration>();
                Assert.Equal(kept ? stored : HashDatabaseLocationManager.DefaultDatabasePath, configuration.DatabasePath);
            }
        }

        [Theory]
        [InlineData(false, false, true)]
        [InlineData(true, false, false)]
        [InlineData(true, true, true)]
        public void ThornJoinsTheProductIntegrationsUnlessCorporateWithoutTheOverride(bool corporate, bool overrideSetting, bool thorn)
        {
            _early.Resolve<IApplicationSettings>().Set(SettingsKey.OVERRIDE_ATIX_CORP_PRODUCT_INTEGRATION, overrideSetting);
            // The corporate edition is given the way its feature would be on, not by a licence.
            using (var initialScope = _early.Container.BeginLifetimeScope(b =>
                   {
                       if (corporate)
                           b.RegisterInstance<IFeature>(new OnFeature()).Keyed<IFeature>("AxiomCorporateFeature");
                   }))
            using (var container = Build(initialScope, new ReviewModule(), new OsloModule(), new HashSetsManagerModule(), new ThornModule(initialScope)))
            {
                var integrations = container.Resolve<IEnumerable<IProductIntegration>>().ToList();
                Assert.Equal(thorn ? 4 : 3, integrations.Count);
                Assert.Contains(integrations, i => i == (object)container.Resolve<IHashSetsManagerIntegration>());
                Assert.Contains(integrations, i => i == (object)container.Resolve<IReviewIntegration>());
                Assert.Contains(integrations, i => i == (object)container.Resolve<IOsloIntegration>());
                Assert.Equal(thorn, integrations.Any(i => i is ThornProductIntegration));
                Assert.Equal(thorn, container.Resolve<IEnumerable<IBootstrapper>>().OfType<ThornBootStrapper>().Any());
            }
        }

        /// <summary>The profile and comment registrations, which the module keeps reusable for a derived module.</summary>
        private sealed class ProfilesAndCommentsOnly : TagsCommentsAndProfilesModule
        {
            protected override void Load(ContainerBuilder builder) => RegisterProfilesAndComments(builder);
        }

        /// <summary>The early feature manager with the Goose flag on, as a build whose configuration turns it on.</summary>
        private sealed class GooseOn : IFeatureManager
        {
            private readonly IFeatureManager _features;
            public GooseOn(IFeatureManager features) => _features = features;
            public void Open() => _features.Open();
            public void AddProvider(IFeatureProvider provider) => _features.AddProvider(provider);
            public IFeature this[string flag] => flag == ExamineFeatureFlags.PROJECT_GOOSE ? new OnFeature() : _features[flag];
        }

        private sealed class OnFeature : IFeature
        {
            public bool Enabled => true;
        }
    }
}
