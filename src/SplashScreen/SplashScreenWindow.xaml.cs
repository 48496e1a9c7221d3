/*
 * Code-behind for the splash window; it only loads the XAML-defined content.
 */
using System.Windows;
using Zaldaro.Utilities.Helpers;

namespace Zaldaro.IEF.Examine.SplashScreen
{
    public partial class SplashScreenWindow : Window
    {
        public SplashScreenWindow()
        {
            InitializeComponent();
        }
    }
}
