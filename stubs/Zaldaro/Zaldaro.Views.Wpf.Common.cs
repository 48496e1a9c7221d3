// Stand-in for the common WPF commands: the telemetry opt-in dialog, asked for through the dialog service.
using Zaldaro.ApplicationSettings;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Messaging;
using Zaldaro.Messaging.Events;

namespace Zaldaro.Views.Wpf.Common
{

    public class ShowTelemetryOptInDialogCommand
    {
        private readonly IDialogService _dialogService;
        private readonly IMessageBus _messageBus;
        private readonly IApplicationSettings _applicationSettings;

        public ShowTelemetryOptInDialogCommand(IDialogService dialogService, IMessageBus messageBus, IApplicationSettings applicationSettings)
        {
            _dialogService = dialogService;
            _messageBus = messageBus;
            _applicationSettings = applicationSettings;
        }

        /// <summary>Asks for the opt-in dialog, modal.</summary>
        public void Execute(object parameter) =>
            _dialogService.ShowDialog(new TelemetryOptInDialogViewModel(_messageBus, _applicationSettings), true);
    }

    /// <summary>The opt-in dialog: the user's choice is stored and announced.</summary>
    public class TelemetryOptInDialogViewModel
    {
        private readonly IMessageBus _messageBus;
        private readonly IApplicationSettings _applicationSettings;

        public TelemetryOptInDialogViewModel(IMessageBus messageBus, IApplicationSettings applicationSettings)
        {
            _messageBus = messageBus;
            _applicationSettings = applicationSettings;
        }

        public void Choose(bool enabled)
        {
            _applicationSettings.Set<bool?>(SettingsKey.Telemetry, enabled);
            _messageBus.Publish(this, new TelemetrySettingsEventArgs { Enabled = enabled });
        }
    }
}
