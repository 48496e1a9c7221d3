/*
 * Drives the second half of start-up against the application scope that AppLoader has already
 * built. Setup stores the loader and runs the scope's synchronous bootstrappers. StartUpAsync must
 * follow: it runs the asynchronous bootstrappers, loads artifacts, builds the main window and
 * opens any case given on the command line, reporting splash steps 2 to 6 along the way. It then
 * closes the splash, shows the window, raises licensing and offline-update prompts, and publishes
 * a start event recording whether the version or system locale changed since the saved settings.
 * ShutDown delegates to the shutdown manager resolved during start-up.
 */
using Autofac;
using System.Threading.Tasks;
using System.Windows;
using Zaldaro.Analysis.DataProviders.Startup;
using Zaldaro.IEF.Examine.Licensing;
using Zaldaro.IEF.Examine.Logging;
using Zaldaro.IEF.Examine.Modules;
using Zaldaro.IEF.Examine.SplashScreen;
using Zaldaro.Messaging;
using Zaldaro.Messaging.Events;
using Zaldaro.Localization;
using GalaSoft.MvvmLight.Messaging;
using Zaldaro.ViewModels;
using Zaldaro.ApplicationSettings;
using Zaldaro.Axiom.Common.Updates;
using Zaldaro.Controls.ViewModels.CaseOpening;

namespace Zaldaro.IEF.Examine.AppStartup {
    public class AppStartupManager
    {
        private AppLoader _appLoader;
        private MainWindow _mainWindow;
        /// <summary>
        /// Resolved partway through StartUpAsync. ShutDown checks it for null, so calling ShutDown
        /// before then does nothing.
        /// </summary>
        private IShutdownManager _shutdownManager;

        public void Setup(AppLoader appLoader)
        {
            _appLoader = appLoader;
            // LoadApplicationScope must have completed before Setup is called.
            var bootstrapper = _appLoader.ApplicationScope.Resolve<IApplicationBootstrapper>();
            bootstrapper.BootstrapAllSynchronous();
        }

        public async Task StartUpAsync()
        {
            await SplashScreenWrapper.ReportAsync(2);

            var bootstrapper = _appLoader.ApplicationScope.Resolve<IApplicationBootstrapper>();
            await bootstrapper.BootstrapAllAsync();

            _shutdownManager = _appLoader.ApplicationScope.Resolve<IShutdownManager>();
            await SplashScreenWrapper.ReportAsync(3);

            await LoadArtifactsAsync();
            await SplashScreenWrapper.ReportAsync(4);
            // Steps 4 and 5 are reported back to back, and each accepted step still waits 50 ms
            // inside the wrapper.
            await SplashScreenWrapper.ReportAsync(5);

            await SetupMainWindowAsync();
            await SplashScreenWrapper.ReportAsync(6);

            CustomApplicationCommandsHelper.SetupTranslationCommands(_appLoader);

            // The splash closes before the main window appears. MainWindowVisible is set before
            // the licence dialogs are requested, which happens only once the window is visible.
            SplashScreenWrapper.Close();
            _mainWindow.Show();

            var licensingManager = _appLoader.ApplicationScope.Resolve<IExamineLicensingManager>();
            licensingManager.MainWindowVisible = true;
            licensingManager.ShowLicenseLoadedDialog();
            licensingManager.ShowNoSmsDialog();

            var applicationSettings = _appLoader.ApplicationScope.Resolve<IApplicationSettings>();
            var commandLineParameters = _appLoader.ApplicationScope.Resolve<ICommandLineParameters>();
            // The offline update prompt appears only when the setting is on and the run is not a
            // portable case.
            if (applicationSettings.Get<bool>(SettingsKey.CheckForUpdatesOfflineEnabled) && !commandLineParameters.IsPortableCase)
            {
                var offlineUpdateChecker = _appLoader.ApplicationScope.Resolve<IOfflineUpdateChecker>();
                offlineUpdateChecker.PromptOfflineUpdate();
            }

            PublishApplicationStart(applicationSettings);
        }

        public void ShutDown()
        {
            _shutdownManager?.ShutDown();
        }

        private async Task LoadArtifactsAsync()
        {
            var artifactApiLoader = _appLoader.ApplicationScope.Resolve<Artifacts.Api.Loader.IDynamicArtifactLoader>();
            // Listeners are notified only after the reload has been awaited.
            await artifactApiLoader.ReloadArtifacts(null, null, false);
            artifactApiLoader.NotifyListeners();
        }

        private async Task SetupMainWindowAsync()
        {
            var mainWindowViewModel = _appLoader.ApplicationScope.Resolve<IMainViewModel>();
            _mainWindow = new MainWindow {DataContext = mainWindowViewModel};
            System.Windows.Application.Current.MainWindow = _mainWindow;
            // From here on, any CloseAppEvent sent through the default messenger closes the main
            // window.
            Messenger.Default.Register<Modules.CloseAppEvent>(this, _ => _mainWindow.Close());

            var commandLineParameters = _appLoader.ApplicationScope.Resolve<ICommandLineParameters>();
            var openCaseViewModel = _appLoader.ApplicationScope.Resolve<IOpenCaseViewModel>();

            // A case is opened only when a path was given, and CaseViewable is set only if
            // OpenCase reports success.
            if (commandLineParameters?.CasePath != null)
            {
                if (await openCaseViewModel.OpenCase(commandLineParameters.CasePath))
                {
                    mainWindowViewModel.CaseViewable = true;
                }
            }

            var viewModel = _appLoader.ApplicationScope.Resolve<MainLayoutViewModel>();
            // The layout view gets its data context only after the view model's initialization has
            // finished.
            await viewModel.Initialization;
            _mainWindow.MainLayoutView.DataContext = viewModel;
        }

        // Publish an event for loading modules that depend on knowing if the Version or SystemLocale has changed
        private void PublishApplicationStart(IApplicationSettings applicationSettings)
        {
            IMessageBus messageBus = _appLoader.ApplicationScope.Resolve<IMessageBus>();
            IExamineAssemblyInformationProvider assemblyProvider = _appLoader.ApplicationScope.Resolve<IExamineAssemblyInformationProvider>();
            ICultureManager cultureManager = _appLoader.ApplicationScope.Resolve<ICultureManager>();

            string prevVersion = applicationSettings.Get< string >( SettingsKey.ApplicationVersion );
            string prevLocale = applicationSettings.Get< string >( SettingsKey.SystemLocale );
            string currentLocale = cultureManager.UserSystemCulture.Name;
            
            var event_args = new ApplicationStartSettingsEventArgs();
            // Example: if the saved version does not equal the assembly version, VersionChanged is
            // set and the current version is saved, so the next start reports no change. The
            // locale is checked the same way, independently of the version.
            if (!assemblyProvider.Version.Equals(prevVersion))
            {
                event_args.VersionChanged = true;
                applicationSettings.Set( SettingsKey.ApplicationVersion, assemblyProvider.Version );
            }

            if (!currentLocale.Equals(prevLocale))
            {
                event_args.SystemLocaleChanged = true;
                applicationSettings.Set( SettingsKey.SystemLocale, currentLocale );
            }

            messageBus.PublishGated<ApplicationStartSettingsEventArgs, bool>( this, event_args );
        }
    }
}
