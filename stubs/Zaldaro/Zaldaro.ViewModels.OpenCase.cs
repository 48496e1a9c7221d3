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
        private readonly global::Zaldaro.Manager.Schema.ISchemaValidator _schemaValidator;

        public OpenCaseViewModel(global::Zaldaro.Manager.Schema.ISchemaValidator schemaValidator) => _schemaValidator = schemaValidator;

        public System.Windows.Input.ICommand BrowseCaseCommand { get; } = new global::Zaldaro.Controls.ViewModels.RelayCommand(() => { });
        public System.Windows.Input.ICommand OpenCaseCommand { get; } = new global::Zaldaro.Controls.ViewModels.RelayCommand(() => { });
        public System.Threading.Tasks.Task LoadRecentCasesAsync() => System.Threading.Tasks.Task.CompletedTask;
        /// <summary>A case opens when its folder holds a Case.mfdb whose schema can be used as it is.</summary>
        public System.Threading.Tasks.Task<bool> OpenCase(string casePath) =>
            System.Threading.Tasks.Task.FromResult(_schemaValidator.GetSchemaValidationStatus(casePath) == global::Zaldaro.Manager.Schema.SchemaValidationStatus.Ok);
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
