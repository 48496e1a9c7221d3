// Stand-in for Zaldaro.ViewModels.OpenCase: the open-case view models: the recent cases menu and the open-case view model.
namespace Zaldaro.ViewModels.OpenCase
{
    public class RecentCasesMenuViewModel : global::Zaldaro.Controls.ViewModels.MenuBar.IMenuItemViewModel
    {
        public RecentCasesMenuViewModel(System.Windows.Input.ICommand openCaseCommand, global::Zaldaro.Messaging.IMessageBus messageBus, global::Zaldaro.Messaging.IEventHandlerRunner runner)
        {
            OpenCaseCommand = openCaseCommand;
        }

        /// <summary>Opens the recent case a sub-item stands for.</summary>
        public System.Windows.Input.ICommand OpenCaseCommand { get; }
        public bool IsCheckable => false;
        public bool IsChecked { get; set; }
        public System.Windows.Input.ICommand Command => null;
    }

    public class OpenCaseViewModel : global::Zaldaro.Controls.ViewModels.CaseOpening.IOpenCaseViewModel, global::Zaldaro.Messaging.IMessageBusClient
    {
        public System.Windows.Input.ICommand BrowseCaseCommand { get; } = new global::Zaldaro.Controls.ViewModels.RelayCommand(() => { });
        public System.Windows.Input.ICommand OpenCaseCommand { get; } = new global::Zaldaro.Controls.ViewModels.RelayCommand(() => { });
        public System.Threading.Tasks.Task LoadRecentCasesAsync() => System.Threading.Tasks.Task.CompletedTask;
        public System.Threading.Tasks.Task<bool> OpenCase(string casePath) => System.Threading.Tasks.Task.FromResult(false);
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
