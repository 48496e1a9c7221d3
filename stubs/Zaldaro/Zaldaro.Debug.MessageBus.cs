// Stand-in for Zaldaro.Debug.MessageBus (the message bus tracker of the Diagnostics menu (its window is WPF only)): only the members src/ uses.
namespace Zaldaro.Debug.MessageBus
{
    /// <summary>Gives the Diagnostics menu its message bus tracker item; the tracker window is WPF only, so the item does nothing.</summary>
    public class MessageBusTrackerMenuRegistrar
    {
        public bool TryRegisterMessageBusTrackerMenuOption(out global::Zaldaro.Controls.ViewModels.MenuBar.IMenuItemViewModel menuItem)
        {
            menuItem = new global::Zaldaro.Controls.ViewModels.MenuBar.MenuItemViewModel("Message bus tracker", command: new global::Zaldaro.Controls.ViewModels.RelayCommand(() => { }));
            return true;
        }
    }
}
