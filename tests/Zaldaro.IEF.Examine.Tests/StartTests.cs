using System.IO;
using System.Threading.Tasks;
using Autofac;
using Xunit;
using Zaldaro.ApplicationSettings;
using Zaldaro.Artifacts.Api.Loader;
using Zaldaro.Axiom.Common.Updates;
using Zaldaro.Controls.ViewModels.CaseOpening;
using Zaldaro.IEF.Examine.Licensing;
using Zaldaro.IEF.Examine.Modules;
using Zaldaro.Localization;
using Zaldaro.Messaging;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.ViewOptions;
using AppContainer = Zaldaro.IEF.Examine.Tests.ExplorerModulesTests.AppContainer;

namespace Zaldaro.IEF.Examine.Tests
{
    /// <summary>
    /// What of the start needs no WPF: AppStartupManager itself names MainWindow and cannot load under Mono, so these
    /// resolve from the application container what it resolves, in its order.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public async Task ApplicationScopeGivesWhatTheStartResolves()
        {
            using (var app = new AppContainer())
            {
                // IApplicationBootstrapper: its logger bootstrapper names App (WPF); BootstrapperTests run its steps.
                var loader = app.Resolve<IDynamicArtifactLoader>();
                await loader.ReloadArtifacts(null, null, false);
                loader.NotifyListeners();
                // The case on the command line opens (and the main window is marked viewable) only where its schema is usable.
                var caseFolder = EarlyContainerTests.MakeCase();
                try
                {
                    Assert.True(await app.Resolve<IOpenCaseViewModel>().OpenCase(caseFolder));
                    File.Delete(Path.Combine(caseFolder, "Case.mfdb"));
                    Assert.False(await app.Resolve<IOpenCaseViewModel>().OpenCase(caseFolder));
                }
                finally
                {
                    Directory.Delete(caseFolder, true);
                }
                await app.Resolve<MainLayoutViewModel>().Initialization;
                Assert.NotNull(app.Resolve<IExamineLicensingManager>());
                Assert.NotNull(app.Resolve<IApplicationSettings>());
                Assert.NotNull(app.Resolve<IOfflineUpdateChecker>());
                Assert.NotNull(app.Resolve<IMessageBus>());
                // What CustomApplicationCommandsHelper takes for the translation commands (its bindings need WPF).
                Assert.NotNull(app.Resolve<Zaldaro.Analysis.DataProviders.Translation.ITextTranslationProvider>());
                Assert.NotNull(app.Resolve<Zaldaro.ViewModels.Enrichment.Translation.ITranslateTextViewModelFactory>());
                Assert.NotNull(app.Resolve<Zaldaro.ViewModels.Enrichment.Translation.ITranslateOptionsViewModelFactory>());
                Assert.NotNull(app.Resolve<Zaldaro.Threading.Tasks.ICancellationTokenSourceFactory>());
                Assert.NotNull(app.Resolve<IEventHandlerRunner>());
                Assert.NotNull(app.Resolve<ICultureManager>().UserSystemCulture);
                // The version the project file sets, which the application-start event compares.
                Assert.Equal("3.0.9843.0", app.Resolve<IExamineAssemblyInformationProvider>().Version);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MainLayoutOpensOnTheFileSystemViewOnlyInFileSystemMode(bool fileSystemMode)
        {
            using (var app = new AppContainer(args: fileSystemMode ? new[] { "--mode=FileSystem" } : new string[0]))
            {
                var switches = 0;
                app.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToFileSystem).EventRaised += (s, e) => switches++;

                var layout = app.Resolve<MainLayoutViewModel>();

                Assert.Same(fileSystemMode ? app.ResolveKeyed<INavigationViewOption>("FILE_SYSTEM_NAVIGATION_VIEW_KEY") : null, layout.LaunchModeView);
                Assert.Equal(fileSystemMode ? 1 : 0, switches);
            }
        }
    }
}
