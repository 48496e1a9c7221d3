// Stand-in for Zaldaro.Resources.Theme: the names of the program's themes.
namespace Zaldaro.Resources.Theme
{
    public enum Themes
    {
        Light,
        Dark,
    }
}
