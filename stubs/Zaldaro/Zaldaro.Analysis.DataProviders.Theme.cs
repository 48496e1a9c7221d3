// Stand-in for Zaldaro.Analysis.DataProviders.Theme: the current theme, kept in memory.
using Zaldaro.Resources.Theme;

namespace Zaldaro.Analysis.DataProviders.Theme
{
    public interface ICurrentThemeProvider
    {
        void SetTheme(Themes theme);
    }

    public class CurrentThemeProvider : ICurrentThemeProvider
    {
        private Themes _theme;

        public void SetTheme(Themes theme) => _theme = theme;
    }
}
