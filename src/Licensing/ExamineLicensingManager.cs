/*
 * Wraps the shared license manager. The constructor builds it from the factory, creates the
 * licensing and gatekeeper dialog commands around it, and subscribes to its feature-change and
 * USB-failure events. OpenLicenseSources loads licenses; an error result becomes a message box,
 * and an exception becomes a terminating telemetry report plus a fatal dialog. Each feature change
 * re-checks corporate mode, SMS validity against the build date and today, a lost license, and
 * OCR, showing dialogs through the UI runner. MainWindowVisible and the exiting flag set by
 * HandleExamineClosing decide which dialogs may appear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Zaldaro.Licensing;
using Zaldaro.Licensing.FlexNet;
using Zaldaro.Licensing.FlexNet.Result;
using Zaldaro.Licensing.FlexNet.Usb;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.ApplicationSettings;
using Zaldaro.Contracts;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Controls.ViewModels.MessageBox;
using Zaldaro.Controls.Wpf.Licensing;
using Zaldaro.Controls.Wpf.Licensing.Commands;
using Zaldaro.IEF.Examine.Telemetry;
using Zaldaro.Licensing.Interfaces.Proxy;
using Zaldaro.Licensing.Interfaces.Result;
using Zaldaro.Licensing.Proxy;
using Zaldaro.Licensing.Interfaces.Settings;
using Zaldaro.Licensing.Interfaces.Usb;
using Zaldaro.Logging;
using Zaldaro.Localization;
using Zaldaro.Messaging;
using Zaldaro.ViewModels.InteractionEventArgs;

namespace Zaldaro.IEF.Examine.Licensing
{
    using Features = Zaldaro.Licensing.Features;

    public class ExamineLicensingManager : IExamineLicensingManager
    {
        private readonly Zaldaro.Licensing.Interfaces.IZaldaroLicenseManager _zaldaroLicenseManager;
        private readonly Zaldaro.Controls.Wpf.Licensing.IShowLicensingDialogCommand _showLicensingDialogCommand;
        private readonly Zaldaro.Controls.Wpf.Licensing.Commands.ILaunchGatekeeperCommand _launchGatekeeperCommand;
        private readonly IEventHandlerRunner _uiUpdater;
        private readonly NoSmsDialogViewModel _noSmsDialogViewModel;
        private readonly LicenseLoadedDialogViewModel _licenseLoadedDialogViewModel;
        private readonly IInteractionEventBroker _artifactEventBroker;
        private readonly IDialogService _dialogService;
        private readonly ITelemetryCapture _telemetryCapture;
        private readonly ILicenseSettings _licenseSettings;
        /// <summary>
        /// Corporate mode as read at construction; later checks compare against it.
        /// </summary>
        private readonly bool _isCorporateMode;
        /// <summary>
        /// Cached OCR state, flipped whenever the static flag is seen to differ, so the change
        /// event fires once per change.
        /// </summary>
        private bool _isOcrFeatureEnabled;
        /// <summary>
        /// Latches true once a valid license is seen, so a missing license at first start does not
        /// open the licensing dialog; only losing one does.
        /// </summary>
        private bool _hadLicense;
        /// <summary>
        /// Set on close so that feature changes during shutdown don't open the licensing dialog.
        /// </summary>
        private bool _isExiting;

        /// <summary>
        /// Only the last eight dependencies are null-checked here; features and the factory are
        /// passed straight through to Create.
        /// </summary>
        public ExamineLicensingManager(IFeature[] features, IZaldaroLicenseManagerFactory zaldaroLicenseManagerFactory,
            IAppSettingsGlobalDataStoreFactory appSettingsGlobalDataStoreFactory,
            IInteractionEventBroker artifactEventBroker, IDialogService dialogService, IEventHandlerRunner uiUpdater,
            ITelemetryCapture telemetryCapture, ILicenseSettings licenseSettings, IUsbDriveDetector usbDriveDetector,
            ILogger logger)
        {
            Contract.RequireNotNull(appSettingsGlobalDataStoreFactory, nameof(appSettingsGlobalDataStoreFactory));
            Contract.RequireNotNull(artifactEventBroker, nameof(artifactEventBroker));
            Contract.RequireNotNull(dialogService, nameof(dialogService));
            Contract.RequireNotNull(uiUpdater, nameof(uiUpdater));
            Contract.RequireNotNull(telemetryCapture, nameof(telemetryCapture));
            Contract.RequireNotNull(licenseSettings, nameof(licenseSettings));
            Contract.RequireNotNull(usbDriveDetector, nameof(usbDriveDetector));
            Contract.RequireNotNull(logger, nameof(logger));

            _uiUpdater = uiUpdater;
            _dialogService = dialogService;
            _telemetryCapture = telemetryCapture;
            _licenseSettings = licenseSettings;
            _artifactEventBroker = artifactEventBroker;
            _noSmsDialogViewModel = new NoSmsDialogViewModel(dialogService);
            _zaldaroLicenseManager = zaldaroLicenseManagerFactory.Create(
                features,
                appSettingsGlobalDataStoreFactory.GetTrustedStorageLocation(),
                licenseSettings,
                logger,
                new ProxyCredentialsDialogViewModel(_dialogService, new ProxyService()));
            _launchGatekeeperCommand = new Zaldaro.Controls.Wpf.Licensing.Commands.LaunchGatekeeperCommand(dialogService, logger);
            // Needs the license manager and the gatekeeper command built above; the manager then
            // receives this command as its ShowLicenseDialogCommand, so the two refer to each
            // other.
            _showLicensingDialogCommand = new Zaldaro.Controls.Wpf.Licensing.ShowLicensingDialogCommand(
                dialogService,
                _zaldaroLicenseManager,
                ExamineStrings.Global_Title_Licensing,
                usbDriveDetector,
                _launchGatekeeperCommand);
            // USB failures from the dialog take the same terminating-telemetry and fatal-dialog
            // path as the exceptions in OpenLicenseSources.
            _showLicensingDialogCommand.LicensingDialogViewModel.UsbLicenseFailed += OnUsbLicenseFailed;
            _zaldaroLicenseManager.ZaldaroLicensedFeaturesChanged += OnLicensedFeaturesChanged;
            _zaldaroLicenseManager.ShowLicenseDialogCommand = _showLicensingDialogCommand;

            _hadLicense = false;
            _isCorporateMode = _zaldaroLicenseManager.LicenseManager.FeaturesAreLicensed(Features.AxiomCorporate);
            _licenseLoadedDialogViewModel = new LicenseLoadedDialogViewModel(dialogService, _showLicensingDialogCommand);
            // Reads the global static flag, the same one HasOcrLicenseChanged checks.
            _isOcrFeatureEnabled = Features.ZaldaroOCR.IsLicensed;
            // Starts false, which keeps the no-SMS dialog in ShowNoSmsDialog and the licensing
            // dialog on feature change from appearing until it is set true.
            MainWindowVisible = false;
        }

        public event EventHandler OnCorporateModeChanged;
        public event EventHandler OnAxiomOcrFeatureChanged;
        public IZaldaroLicenseManager ZaldaroLicenseManager
        {
            get { return _zaldaroLicenseManager; }
        }
        public IShowLicensingDialogCommand ShowLicensingDialogCommand
        {
            get { return _showLicensingDialogCommand; }
        }
        public ILaunchGatekeeperCommand LaunchGatekeeperCommand
        { 
            get { return _launchGatekeeperCommand; } 
        }
        public bool MainWindowVisible { get; set; }

        /// <summary>
        /// Returns the loaded license metadata on success; on an error result or any exception it
        /// shows a dialog and falls through to an empty array.
        /// </summary>
        public async Task<IReadOnlyCollection<LicenseMetadata>> OpenLicenseSources()
        {
            try
            {
                var res = await _zaldaroLicenseManager.OpenLicenseSources();
                if (res.IsOk())
                    return res.OkData;
                // Error results are shown on the UI thread with one converted message per line;
                // two errors, for example, give two lines. The method then continues to the
                // empty-array return.
                await _uiUpdater.Run(
                    () =>
                    {
                        var messageBoxViewModel = new MessageBoxViewModel
                        {
                            Title = ExamineStrings.Global_Title_ProductName,
                            Content = string.Join("\n", res.ErrData.Select(LicensingErrorMessageProvider.Convert)),
                            Width = 500
                        };
                        _dialogService.ShowMessageBox(messageBoxViewModel);
                    },
                    ex => { throw ex; });
            }
            catch (TrustedStorageLocationException e)
            {
                // The three catches differ only in which exception reaches telemetry: the wrapped
                // CaughtException here, InnerException for USB failures, and the exception itself
                // otherwise.
                _telemetryCapture.ReportException(e.CaughtException, isTerminating: true, Guid.Empty);
                _telemetryCapture.FinishTelemetry();
                await _uiUpdater.Run(
                    () => { _dialogService.ShowDialog(new FatalLicensingErrorDialogViewModel()); },
                    ex => { throw ex; });
            }
            catch (UsbLicenseException e)
            {
                _telemetryCapture.ReportException(e.InnerException, isTerminating: true, Guid.Empty);
                _telemetryCapture.FinishTelemetry();
                await _uiUpdater.Run(
                    () => { _dialogService.ShowDialog(new FatalLicensingErrorDialogViewModel()); },
                    ex => { throw ex; });
            }
            catch (Exception e)
            {
                _telemetryCapture.ReportException(e, isTerminating: true, Guid.Empty);
                _telemetryCapture.FinishTelemetry();
                await _uiUpdater.Run(
                    () =>
                    {
                        _dialogService.ShowDialog(new FatalLicensingErrorDialogViewModel());
                    },
                    ex => { throw ex; });
            }

            return Array.Empty<LicenseMetadata>();
        }

        /// <summary>
        /// Unlike OpenLicenseSources, this shows the fatal dialog directly on the thread that
        /// raised the event, not through the UI runner.
        /// </summary>
        private void OnUsbLicenseFailed(object sender, UsbLicenseFailedEventArgs e)
        {
            _telemetryCapture.ReportException(e.CaughtException, isTerminating: true, userId: Guid.Empty);
            _telemetryCapture.FinishTelemetry();
            _dialogService.ShowDialog(new FatalLicensingErrorDialogViewModel());
        }

        public async Task HandleExamineClosing()
        {
            // Both exiting flags are set before the early returns, so they hold even when nothing
            // is released.
            _isExiting = true;
            _zaldaroLicenseManager.LicenseManager.IsExiting = true;

            bool releaseClsLicense = _licenseSettings.GetAutoReleaseClsLicenses();
            bool releaseLlsLicense = _licenseSettings.GetAutoReleaseLlsLicenses();

            // Returns unless at least one auto-release setting is on.
            if (!(releaseClsLicense || releaseLlsLicense))
            {
                return;
            }

            Process[] getAxp = Process.GetProcessesByName("AXIOMProcess");
            Process[] getExamine = Process.GetProcessesByName("AXIOMExamine");
            Process[] getExhibitBuilder = Process.GetProcessesByName("ZALDAROExhibitBuilder");

            // Releases only when neither the first nor the third process name is running and
            // exactly one process of the second name exists; two instances of the second name, for
            // example, give Length 2 and skip the release.
            if (getAxp.Any() || getExhibitBuilder.Any() || getExamine.Length != 1)
            {
                return;
            }

            // The CLS release is awaited before the LLS release; ConfigureAwait(false) means the
            // rest may resume off the UI thread.
            if (releaseClsLicense)
            {
                await _zaldaroLicenseManager.TryReleaseClsLicense().ConfigureAwait(false);
            }

            if (releaseLlsLicense)
            {
                await _zaldaroLicenseManager.TryReleaseLlsLicense(shouldLingerForPendingJobs: true).ConfigureAwait(false);
            }
        }

        public void ShowNoSmsDialog()
        {
            // Enabled is set even when the method returns early below.
            _noSmsDialogViewModel.Enabled = true;

            // With no features at all there is nothing to validate, so no dialog is shown.
            if (!this._zaldaroLicenseManager.GetAllFeatures().Any())
            {
                return;
            }

            // Only the build date is checked here; the feature-change handler also checks today's
            // date.
            var buildTime = BuildTime.GetBuildTime();
            var validOnBuildDate = _zaldaroLicenseManager.IsSmsFeatureValidOnDate(buildTime);
            if (!validOnBuildDate && MainWindowVisible)
            {
                // Clears the global full-license flag before showing the dialog; the UI runner's
                // task is not awaited, so this method returns without waiting on it.
                Features.ExamineFull.IsLicensed = false;
                _uiUpdater.Run(() => { _noSmsDialogViewModel.ShowNoSmsWindowCommand.Execute(null); }, 
                    ex => { throw ex; });
            }
        }

        public void ShowLicenseLoadedDialog()
        {
            // The underlying manager decides whether the loaded-license notice is due; the UI task
            // is not awaited.
            if (_zaldaroLicenseManager.ShowLicenseLoadedDialog())
            {
                _uiUpdater.Run(() => { _licenseLoadedDialogViewModel.ShowLicenseLoadedWindowCommand.Execute(null); },
                    ex => { throw ex; });
            }
        }

        private bool HasCorporateModeLicenseChanged()
        {
            // Compares the current corporate license with the value captured in the constructor.
            bool isCorporateMode = _zaldaroLicenseManager.LicenseManager.FeaturesAreLicensed(Features.AxiomCorporate);
            return isCorporateMode != _isCorporateMode;
        }

        private bool HasOcrLicenseChanged()
        {
            return Zaldaro.Licensing.Features.ZaldaroOCR.IsLicensed != _isOcrFeatureEnabled;
        }

        /// <summary>
        /// Async void event handler: the code raising the event does not wait for it, and
        /// exceptions thrown in it go to the synchronization context rather than to that code.
        /// </summary>
        private async void OnLicensedFeaturesChanged(object sender, EventArgs e)
        {
            if (HasCorporateModeLicenseChanged())
                this.OnCorporateModeChanged?.Invoke(this, null);

            var buildTime = BuildTime.GetBuildTime();
            var smsValidOnBuildDate = _zaldaroLicenseManager.IsSmsFeatureValidOnDate(buildTime);
            bool smsValidOnTodaysDate = _zaldaroLicenseManager.IsSmsFeatureValidOnDate(DateTime.Now);
            // Full access is revoked only when SMS fails on both dates; failing just one keeps
            // full access but still shows the no-SMS dialog below.
            if (!smsValidOnBuildDate && !smsValidOnTodaysDate)
            {
                Features.ExamineFull.IsLicensed = false;
            }
            // Records the latch before the lost-license check below.
            if (_zaldaroLicenseManager.IsExistingLicenseValid())
            {
                _hadLicense = true;
            }
            // Show the licensing dialog
            if (_hadLicense && !_isExiting && !_zaldaroLicenseManager.IsExistingLicenseValid() && MainWindowVisible)
            {
                // Starts the dialog command with Task.Factory.StartNew instead of the UI runner
                // used elsewhere.
                await Task.Factory.StartNew(() => _showLicensingDialogCommand.Execute(null));
            }
            else if (!smsValidOnBuildDate || !smsValidOnTodaysDate)
            {
                // Reached when the license is still valid, was never valid, the window is hidden,
                // or closing is under way. For example, a valid build date with an expired today
                // shows the no-SMS dialog.
                await _uiUpdater.Run(() => { _noSmsDialogViewModel.ShowNoSmsWindowCommand.Execute(null); },
                    ex => { throw ex; });
            }
            else
            {
                // Both dates valid: the no-SMS do-not-show setting is reset to false.
                _noSmsDialogViewModel.SetDoNotShowSMSLicenseInvalidDialogProjectSetting(false);
            }
            // Also true when the flag was cleared earlier by ShowNoSmsDialog, not only by this
            // handler.
            if (!Features.ExamineFull.IsLicensed)
            {
                await _uiUpdater.Run(() => { _artifactEventBroker.RaiseEvent(); },
                    ex => { throw ex; });
            }

            if (HasOcrLicenseChanged())
            {
                // Toggling gives the new value because the check above found that it differs.
                _isOcrFeatureEnabled= !_isOcrFeatureEnabled;
                OnAxiomOcrFeatureChanged?.Invoke(this, null);
            }
        }

    }
}
