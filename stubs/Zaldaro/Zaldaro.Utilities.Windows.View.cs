// Stand-in for the settings view helpers: only the members the program uses.
namespace Zaldaro.Utilities.Windows.View
{
    public interface ISettingScrollData { }
}
