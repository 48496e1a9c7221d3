/*
 * Holds one static splash window and its progress view model, shared by every start-up caller.
 * Show creates and shows the window once, ReportAsync moves the bar forward, and Close hides it.
 * While no window is showing, the report and flag calls do nothing.
 */
using System;
using System.Threading.Tasks;

namespace Zaldaro.IEF.Examine.SplashScreen
{
    public static class SplashScreenWrapper
    {
        private const int NUMBER_OF_STEPS = 6;

        internal static SplashScreenViewModel ViewModel { get; private set; }

        internal static SplashScreenWindow Window { get; private set; }

        internal static IProgress<int> Progress { get; private set; }

        private static int _currentStep;

        private static bool _windowIsShowing;

        public static void Show()
        {
            if (!_windowIsShowing)
            {
                _windowIsShowing = true;
                SetupSplashScreen();

                Window.Show();
            }
        }

        public static void Close()
        {
            if (_windowIsShowing)
            {
                _windowIsShowing = false;
                Window.Close();
            }
        }

        public static async Task ReportAsync(int value)
        {
            // Steps only advance: a value not above the last reported one, such as a repeated 3,
            // is ignored.
            if (_windowIsShowing && value > _currentStep)
            {
                Progress.Report(value);
                _currentStep = value;

                await Task.Delay(50);
            }
        }

        public static async Task IsCyber( bool isCyber)
        {
            if (_windowIsShowing )
            {
                ViewModel.IsCyber = isCyber;
                await Task.Delay(10);
            }
        }

        private static void SetupSplashScreen()
        {
            ViewModel = new SplashScreenViewModel(NUMBER_OF_STEPS, ProductInfoProvider.ProductVersion);
            Window = new SplashScreenWindow {DataContext = ViewModel};
            // Progress<int> posts each report to the synchronization context that was current when
            // Show ran, and the view model is updated there.
            Progress = new Progress<int>(progress => ViewModel.Progress = progress);
        }
    }
}
