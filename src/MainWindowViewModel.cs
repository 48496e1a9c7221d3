using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using Zaldaro.Controls.ViewModels;
using Zaldaro.Controls.ViewModels.CaseOpening;
using Zaldaro.Controls.ViewModels.MenuBar;
using Zaldaro.IEF.Examine;
using Zaldaro.Messaging;
using Zaldaro.ViewModels.KeyBindings;

namespace Zaldaro.Ief.Examine
{
    /// <summary>
    /// The main window's view model: the top-level menus, the title and whether a case is shown.
    /// </summary>
    public class MainWindowViewModel : IMainViewModel, IMessageBusClient
    {
        private bool _caseViewable;
        private IKeyBindingProvider _keyBindingProvider;

        public MainWindowViewModel(IEnumerable<IMenuItemViewModel> menuItems,
                                   IExamineAssemblyInformationProvider assemblyInformationProvider,
                                   IOpenCaseViewModel openCaseViewModel)
        {
            // A top-level menu without items is registered as null; it gets no place in the bar.
            MenuItems = new ObservableCollection<IMenuItemViewModel>();
            foreach (var menuItem in menuItems)
            {
                if (menuItem != null)
                {
                    MenuItems.Add(menuItem);
                }
            }

            Title = assemblyInformationProvider.GetWindowTitle();
            OpenCaseViewModel = openCaseViewModel;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when the value changes; MainWindow resizes itself on it.
        /// </summary>
        public bool CaseViewable
        {
            get => _caseViewable;
            set
            {
                if (_caseViewable == value)
                {
                    return;
                }

                _caseViewable = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CaseViewable)));
            }
        }

        public ObservableCollection<IMenuItemViewModel> MenuItems { get; }

        public string Title { get; }

        public bool OverlayVisible { get; }

        public IOpenCaseViewModel OpenCaseViewModel { get; }

        public RelayCommand<CancelEventArgs> OnClosingCommand { get; set; }

        /// <summary>
        /// Read from the provider on each call: the view model keeps no KeyBinding (a WPF type) of its own.
        /// </summary>
        public IReadOnlyCollection<KeyBinding> KeyBindings => _keyBindingProvider?.KeyBindings;

        public void SetupKeybindings(IKeyBindingProvider keyBindingProvider)
        {
            _keyBindingProvider = keyBindingProvider;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(KeyBindings)));
        }

        /// <summary>
        /// Called by MainWindow when it returns to the normal state; the view model keeps no window
        /// state, so there is nothing to restore.
        /// </summary>
        public void OnRestored()
        {
        }

        public void SubscribeToEvents(IMessageBus messageBus)
        {
        }

        public void UnsubscribeFromEvents(IMessageBus messageBus)
        {
        }
    }
}
