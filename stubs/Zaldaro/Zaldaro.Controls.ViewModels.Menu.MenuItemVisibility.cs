// Stand-in for Zaldaro.Controls.ViewModels.Menu.MenuItemVisibility: the program-wide commands and their menu items' visibility.
using System.Windows;
using System.Windows.Input;

namespace Zaldaro.Controls.ViewModels.Menu.MenuItemVisibility
{
    public static class CustomApplicationCommands
    {
        public static Visibility TranslationMenuItemsVisibility { get; set; }
        public static ICommand TranslateTextCommand { get; } = new RoutedCommand();
        public static ICommand ChangeLanguageCommand { get; } = new RoutedCommand();
    }
}
