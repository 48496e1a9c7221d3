// Stand-in for Zaldaro.Controls.ViewModels.MenuBar: the menu bar's item view models: title, icon, gesture, command and children are kept.
namespace Zaldaro.Controls.ViewModels.MenuBar
{
    public interface IMenuItemViewModel
    {
        bool IsCheckable { get; }
        bool IsChecked { get; set; }
        System.Windows.Input.ICommand Command { get; }
    }

    public class MenuItemViewModel : IMenuItemViewModel
    {
        public MenuItemViewModel(string title, System.Drawing.Bitmap icon = null, string inputGestureText = null, System.Windows.Input.ICommand command = null,
            System.Collections.Generic.IList<IMenuItemViewModel> children = null, string automationId = null, object commandParameter = null, System.Func<bool> hideIfDisabled = null)
        {
            Title = title;
            Icon = icon;
            InputGestureText = inputGestureText;
            Command = command;
            Children = children;
            AutomationId = automationId;
            CommandParameter = commandParameter;
            HideIfDisabled = hideIfDisabled;
        }

        public MenuItemViewModel(string title, System.Windows.Input.ICommand relayCommand, bool isCheckable = false)
        {
            Title = title;
            Command = relayCommand;
            IsCheckable = isCheckable;
        }

        public string Title { get; }
        public System.Drawing.Bitmap Icon { get; }
        public string InputGestureText { get; }
        public System.Windows.Input.ICommand Command { get; }
        /// <summary>The sub-items; a null entry stands for a separator.</summary>
        public System.Collections.Generic.IList<IMenuItemViewModel> Children { get; }
        public string AutomationId { get; }
        public object CommandParameter { get; }
        public System.Func<bool> HideIfDisabled { get; }
        public bool IsCheckable { get; }
        public bool IsChecked { get; set; }
        public bool StaysOpenOnClick { get; set; }
    }

    public class SeparatorMenuItemViewModel : IMenuItemViewModel
    {
        public bool IsCheckable => false;
        public bool IsChecked { get; set; }
        public System.Windows.Input.ICommand Command => null;
    }

    public interface ISqliteTrackerMenuRegistrar
    {
        bool TryRegisterSqlTrackerMenuOption(out IMenuItemViewModel menuItem);
    }

    /// <summary>Gives the Diagnostics menu its SQLite tracker item; the tracker window is WPF only, so the item does nothing.</summary>
    public class SqliteTrackerMenuRegistrar : ISqliteTrackerMenuRegistrar
    {
        public bool TryRegisterSqlTrackerMenuOption(out IMenuItemViewModel menuItem)
        {
            menuItem = new MenuItemViewModel("SQLite tracker", command: new global::Zaldaro.Controls.ViewModels.RelayCommand(() => { }));
            return true;
        }
    }
}
