/*
 * Contract for the main window's view model. It covers the title, the menu items, the overlay and
 * case-view flags, the open-case view model, a closing command, and key bindings built by
 * SetupKeybindings from a provider.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using Zaldaro.Controls.ViewModels;
using Zaldaro.Controls.ViewModels.MenuBar;
using Zaldaro.Controls.ViewModels.CaseOpening;
using Zaldaro.ViewModels.KeyBindings;

namespace Zaldaro.IEF.Examine
{
    public interface IMainViewModel
    {
        event PropertyChangedEventHandler PropertyChanged;
        bool CaseViewable { get; set; }
        ObservableCollection<IMenuItemViewModel> MenuItems { get; }
        string Title { get; }
        bool OverlayVisible { get; }
        IOpenCaseViewModel OpenCaseViewModel { get; }
        RelayCommand<CancelEventArgs> OnClosingCommand { get; set; }
        IReadOnlyCollection<KeyBinding> KeyBindings { get; }
        void SetupKeybindings(IKeyBindingProvider keyBindingProvider);
    }
}
