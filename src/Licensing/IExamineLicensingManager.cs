/*
 * Contract for the application's licensing front. It exposes the underlying license manager and
 * its dialog commands, and raises events when corporate mode or OCR licensing changes. It also
 * handles license loading, notice dialogs and license release on close.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.Licensing.Interfaces.Result;
using Zaldaro.Controls.Wpf.Licensing;
using Zaldaro.Controls.Wpf.Licensing.Commands;
using Zaldaro.Licensing.Interfaces.Settings;
using Zaldaro.Licensing.Interfaces.Usb;


namespace Zaldaro.IEF.Examine.Licensing
{
    public interface IExamineLicensingManager
    {
        event EventHandler OnCorporateModeChanged;
        event EventHandler OnAxiomOcrFeatureChanged;
        IZaldaroLicenseManager ZaldaroLicenseManager { get; }
        ILaunchGatekeeperCommand LaunchGatekeeperCommand { get; }
        IShowLicensingDialogCommand ShowLicensingDialogCommand { get; }
        /// <summary>
        /// Dialogs that depend on this flag stay hidden until it is set true.
        /// </summary>
        bool MainWindowVisible { get; set; }
        Task HandleExamineClosing();

        void ShowNoSmsDialog();
        Task<IReadOnlyCollection<LicenseMetadata>> OpenLicenseSources();
        void ShowLicenseLoadedDialog();
    }
}
