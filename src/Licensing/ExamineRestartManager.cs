/*
 * Shows a restart-required dialog when a license feature changes, or when one of a fixed set of
 * settings changes after the application has started. SubscribeToEvents hooks two license events
 * and two message bus messages, and UnsubscribeFromEvents, also called by Dispose, removes the
 * same four. The application start message sets a flag that gates every prompt. A second flag
 * keeps more than one restart dialog from being pending at a time. The dialog is built and shown
 * through the dispatch helper.
 */
using Zaldaro.ApplicationSettings;
using Zaldaro.Contracts;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Controls.Wpf.Utilities;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.Localization;
using Zaldaro.Messaging;
using Zaldaro.Messaging.Events;
using Zaldaro.Threading.Tasks;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Settings;
using System;
using System.Collections.Generic;

namespace Zaldaro.IEF.Examine.Licensing
{
    /// <summary>
    /// Manages app restarts through two mechanisms:
    /// 1. Loading license, and
    /// 2. There is a number of restartable settings that we monitor for changes- a user dialog is presented.
    /// </summary>
    internal sealed class ExamineRestartManager : IExamineRestartManager
    {
        /// <summary>
        /// Substituted into the enhanced cyber mode message through string.Format.
        /// </summary>
        private const string AXIOM_EXAMINE_PRODUCT_NAME = "AXIOM Examine";

        private readonly IDialogService _dialogService;
        private readonly IExamineLicensingManager _examineLicenseManager;
        private readonly IMessageBus _messageBus;
        private readonly IApplicationStateManager _applicationStateManager;
        private readonly IDispatchHelper _dispatchHelper;

        /// <summary>
        /// Maps each restart-requiring setting to the text shown in its dialog; settings absent
        /// from this map never prompt.
        /// </summary>
        private readonly IDictionary<SettingsKey, string> _restartMessages;

        /// <summary>
        /// True from the moment a prompt is accepted until its dialog closes; prompts arriving
        /// meanwhile are dropped, not queued.
        /// </summary>
        private bool _restartVisible;
        /// <summary>
        /// Stays false until the application start settings message arrives; before that, every
        /// prompt is ignored.
        /// </summary>
        private bool _applicationStarted;

        public ExamineRestartManager(IDialogService dialogService, IExamineLicensingManager examineLicenseManager, IMessageBus messageBus, IApplicationStateManager applicationStateManager, IDispatchHelper dispatchHelper)
        {
            Contract.RequireNotNull(dialogService, nameof(dialogService));
            Contract.RequireNotNull(examineLicenseManager, nameof(examineLicenseManager));
            Contract.RequireNotNull(messageBus, nameof(messageBus));
            Contract.RequireNotNull(applicationStateManager, nameof(applicationStateManager));
            Contract.RequireNotNull(dispatchHelper, nameof(dispatchHelper));

            _dialogService = dialogService;
            _examineLicenseManager = examineLicenseManager;
            _messageBus = messageBus;
            _applicationStateManager = applicationStateManager;
            _dispatchHelper = dispatchHelper;

            _restartMessages = new Dictionary<SettingsKey, string>
            {
                { SettingsKey.EnhancedCyberMode, string.Format(ZaldaroStrings.Settings_EnhancedCyber_Changed_Popup, AXIOM_EXAMINE_PRODUCT_NAME) },
                { SettingsKey.UseCpuOnlyRenderMode, ExamineStrings.Settings_Text_RestartRequired },
                { SettingsKey.UseSoftwareRendering, ExamineStrings.Settings_Text_RestartRequired_SoftwareRendering },
                { SettingsKey.Themes, ExamineStrings.Settings_Text_RestartRequired_Theme },
                { SettingsKey.UseContextSessionForHashSets, ExamineStrings.Settings_Text_RestartRequired_CentralHashSets }
            };

            _restartVisible = false;
            _applicationStarted = false;
        }

        public void Dispose()
        {
            UnsubscribeFromEvents(_messageBus);
        }

        public void SubscribeToEvents(IMessageBus messageBus)
        {
            _examineLicenseManager.OnCorporateModeChanged += OnRestartableLicenseChange;
            _examineLicenseManager.OnAxiomOcrFeatureChanged += OnRestartableLicenseChange;
            _messageBus.Subscribe<ApplicationStartSettingsEventArgs, bool>(OnApplicationStartSettings);
            _messageBus.Subscribe<RestartableSettingChangedEventArgs>(OnRestartableSettingChanged);
        }

        public void UnsubscribeFromEvents(IMessageBus messageBus)
        {
            _examineLicenseManager.OnCorporateModeChanged -= OnRestartableLicenseChange;
            _examineLicenseManager.OnAxiomOcrFeatureChanged -= OnRestartableLicenseChange;
            _messageBus.Unsubscribe<ApplicationStartSettingsEventArgs, bool>(OnApplicationStartSettings);
            _messageBus.Unsubscribe<RestartableSettingChangedEventArgs>(OnRestartableSettingChanged);
        }

        private bool OnApplicationStartSettings(object sender, ApplicationStartSettingsEventArgs eventargs, ICancellationToken cancellationtoken)
        {
            // Returns true to the bus; nothing sets the flag back to false, so prompting stays
            // enabled for the rest of the run.
            _applicationStarted = true;
            return true;
        }

        private void OnRestartableSettingChanged(object sender, RestartableSettingChangedEventArgs e, ICancellationToken cancellationToken, IMessageToken token)
        {
            // Example: a Themes change looks up the theme restart text and prompts with it, while
            // any key not in the map does nothing.
            if (_restartMessages.ContainsKey(e.SettingKey))
            {
                PromptRestart(_restartMessages[e.SettingKey]);
            }
        }

        private void OnRestartableLicenseChange(object sender, EventArgs e)
        {
            // Corporate mode and OCR feature changes share this handler and the same license
            // restart message.
            PromptRestart(ExamineStrings.Settings_Text_RestartRequiredForLicense);
        }

        private void PromptRestart(string message)
        {
            if (_applicationStarted && !_restartVisible)
            {
                // Set before dispatching, so a second change that arrives before the dialog
                // appears is already suppressed.
                _restartVisible = true;

                _dispatchHelper.Run(() =>
                {
                    var viewModel = new RestartRequiredViewModel(_applicationStateManager, message, _examineLicenseManager.ZaldaroLicenseManager);
                    _dialogService.ShowDialog(viewModel, true);
                    // Cleared only after ShowDialog returns, so the next change after the dialog
                    // closes can prompt again.
                    _restartVisible = false;
                });
            }
        }
    }
}
