// Stand-in for the WPF licensing dialogs of Zaldaro.Controls: view models whose commands hand themselves to the dialog service.
using System;
using System.Windows.Input;
using Zaldaro.Controls.ViewModels;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Controls.Wpf.Licensing.Commands;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.Licensing.Interfaces.Proxy;
using Zaldaro.Licensing.Interfaces.Usb;
using Zaldaro.Licensing.Proxy;

namespace Zaldaro.Controls.Wpf.Licensing
{
    public interface IShowLicensingDialogCommand : ICommand
    {
        LicensingDialogViewModel LicensingDialogViewModel { get; }
    }

    public class ShowLicensingDialogCommand : RelayCommand, IShowLicensingDialogCommand
    {
        public ShowLicensingDialogCommand(IDialogService dialogService, IZaldaroLicenseManager licenseManager, string title,
            IUsbDriveDetector usbDriveDetector, ILaunchGatekeeperCommand launchGatekeeperCommand)
            : this(dialogService, new LicensingDialogViewModel())
        {
        }

        private ShowLicensingDialogCommand(IDialogService dialogService, LicensingDialogViewModel viewModel)
            : base(() => dialogService.ShowDialog(viewModel, true))
        {
            LicensingDialogViewModel = viewModel;
        }

        public LicensingDialogViewModel LicensingDialogViewModel { get; }
    }

    public class LicensingDialogViewModel
    {
        public event EventHandler<UsbLicenseFailedEventArgs> UsbLicenseFailed;
    }

    public class UsbLicenseFailedEventArgs : EventArgs
    {
        public Exception CaughtException { get; set; }
    }

    public class NoSmsDialogViewModel
    {
        public NoSmsDialogViewModel(IDialogService dialogService)
        {
            ShowNoSmsWindowCommand = new RelayCommand(() => dialogService.ShowDialog(this, true));
        }

        public bool Enabled { get; set; }
        public ICommand ShowNoSmsWindowCommand { get; }
        public void SetDoNotShowSMSLicenseInvalidDialogProjectSetting(bool value) { }
    }

    public class LicenseLoadedDialogViewModel
    {
        public LicenseLoadedDialogViewModel(IDialogService dialogService, IShowLicensingDialogCommand showLicensingDialogCommand)
        {
            ShowLicenseLoadedWindowCommand = new RelayCommand(() => dialogService.ShowDialog(this, true));
        }

        public ICommand ShowLicenseLoadedWindowCommand { get; }
    }

    public class FatalLicensingErrorDialogViewModel
    {
    }

    public class ProxyCredentialsDialogViewModel : IProxyCredentialsProvider
    {
        public ProxyCredentialsDialogViewModel(IDialogService dialogService, ProxyService proxyService)
        {
        }
    }
}
