using System;
using System.Windows;
using Zaldaro.IEF.Examine.AppStartup;
using Zaldaro.IEF.Examine.SplashScreen;
using Zaldaro.Logging;

namespace Zaldaro.IEF.Examine
{
    /// <summary>
    /// The program's start: builds the containers through AppLoader, then hands over to AppStartupManager.
    /// </summary>
    public class App : System.Windows.Application
    {
        private readonly string[] _args;
        private AppLoader _appLoader;
        private AppStartupManager _appStartupManager;

        private App(string[] args)
        {
            _args = args;
        }

        [STAThread]
        public static int Main(string[] args)
        {
            return new App(args).Run();
        }

        protected override async void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            try
            {
                // Shows the splash and builds the early container; a refused command line fails here.
                _appLoader = new AppLoader(this, _args, null);
                await _appLoader.BootstrapAsync();
                await _appLoader.LoadApplicationScope();
            }
            catch (Exception ex)
            {
                // The crash handlers are not hooked yet: close the splash and end the program.
                Logger.Debug("Start-up failed", ex);
                // Shutdown first: closing the last window would otherwise end the program with exit code 0.
                Shutdown(1);
                SplashScreenWrapper.Close();
                return;
            }

            // Resolving the bootstrappers builds ShutdownManager, which hooks the crash handlers: from here on a failing
            // bootstrapper or later step is reported by FatalExceptionManager.
            _appStartupManager = new AppStartupManager();
            _appStartupManager.Setup(_appLoader);
            await _appStartupManager.StartUpAsync();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            _appStartupManager?.ShutDown();
            // ApplicationScope is null when start-up failed before it was built, and Dispose would throw.
            if (_appLoader?.ApplicationScope != null)
            {
                _appLoader.Dispose();
            }
            base.OnExit(e);
        }
    }
}
