// Stand-in for the command that launches the licence gatekeeper: it does nothing (no licence can be had).
using System.Windows.Input;
using Zaldaro.Controls.ViewModels;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Logging;

namespace Zaldaro.Controls.Wpf.Licensing.Commands
{
    public interface ILaunchGatekeeperCommand : ICommand
    {
    }

    public class LaunchGatekeeperCommand : RelayCommand, ILaunchGatekeeperCommand
    {
        public LaunchGatekeeperCommand(IDialogService dialogService, ILogger logger) : base(() => { })
        {
        }
    }
}
