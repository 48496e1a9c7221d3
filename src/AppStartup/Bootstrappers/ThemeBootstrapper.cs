/*
 * Applies the light or dark theme at startup. ThemeBootstrapper picks the theme from the
 * UseDarkTheme setting and records it with the current theme provider. It then asks the merger to
 * add that theme's style dictionary, followed by a shared dictionary of external-control styles.
 * ThemeMerger handles each request by loading the pack URI into a ResourceDictionary and appending
 * it to the running WPF application's merged dictionaries.
 */
using System;
using System.Windows;
using Zaldaro.ApplicationSettings;
using Zaldaro.Analysis.DataProviders.Theme;
using Zaldaro.Resources.Theme;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class ThemeBootstrapper : IBootstrapper
    {
        private readonly IApplicationSettings _applicationSettings;
        private readonly ICurrentThemeProvider _currentThemeProvider;
        private readonly IThemeMerger _themeMerger;

        public ThemeBootstrapper(
            IApplicationSettings applicationSettings,
            ICurrentThemeProvider currentThemeProvider,
            IThemeMerger themeMerger)
        {
            _applicationSettings = applicationSettings;
            _currentThemeProvider = currentThemeProvider;
            _themeMerger = themeMerger;
        }

        public void Bootstrap()
        {
            var theme = _applicationSettings.Get<bool>(SettingsKey.UseDarkTheme) ? Themes.Dark: Themes.Light;
            _currentThemeProvider.SetTheme(theme);

            // The theme's string form becomes the file-name prefix, so every Themes value needs a
            // matching {name}Theme.xaml under Styles/Theme in the theme resource assembly.
            var themeStylesFilePath = $"pack://application:,,,/Zaldaro.Resources.Theme;component/Styles/Theme/{theme}Theme.xaml";
            _themeMerger.MergeResources(themeStylesFilePath);
            var externalControlStylesFilePath = "pack://application:,,,/Zaldaro.Views.Wpf;component/Styles/ExternalControlStyles.xaml";
            _themeMerger.MergeResources(externalControlStylesFilePath);
        }
    }

    public class ThemeMerger : IThemeMerger
    {
        public void MergeResources(string resourceFile)
        {
            var resourceDictionary = new ResourceDictionary { Source = new Uri(resourceFile) };
            // This needs Application.Current to exist. WPF searches merged dictionaries from the
            // last one added, so the external-control styles merged second win over the theme file
            // for any key both define.
            System.Windows.Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);
        }
    }



}
