using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Analysis.DataProviders.Cases;
using Zaldaro.Analysis.DataProviders.Cases.EventArgs;
using Zaldaro.Analytics;
using Zaldaro.Analytics.Activities;
using Zaldaro.Analytics.Defaults.Activities;
using Zaldaro.Analytics.Statistics;
using Zaldaro.ApplicationSettings;
using Zaldaro.Artifacts.Api.Metadata;
using Zaldaro.Artifacts.Filter.Api;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Export.Api;
using Zaldaro.Jobs;
using Zaldaro.Licensing;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.Logging;
using Zaldaro.Messaging;
using Zaldaro.Messaging.Events;
using Zaldaro.Model.Case;
using Zaldaro.Model.Case.Events.Api;
using Zaldaro.Model.Case.CaseTypes;
using Zaldaro.Model.JobKeys;
using Zaldaro.Utilities;
using Zaldaro.Utilities.Core;
using Zaldaro.ViewModels;
using Zaldaro.Utilities.Core.EventArgs;
using Zaldaro.Controls.ViewModels.DataSources.LogicalImage;
using Zaldaro.Controls.ViewModels.DataSources.Memory;
using Zaldaro.Controls.ViewModels.DataSources.PhysicalDrive;
using Zaldaro.Utilities.Windows;

namespace Zaldaro.IEF.Examine.Telemetry
{
    public sealed partial class TelemetryCapture : ITelemetryCapture, IMessageBusClient, IDisposable
    {
        /// <summary>
        /// The Category to use when reporting MobileView as the Activity
        /// </summary>
        public const string CATEGORY_MOBILE_VIEW = "MobileView";

        /// <summary>
        /// The Category to use when reporting External Map Viewer can be used for activities/multiple values.
        /// </summary>
        public const string CATEGORY_EXTERNAL_MAP_VIEWER = "External Map Viewer";

        /// <summary>
        /// The SubActivity to use when reporting a activity performed from a right-click menu item.
        /// </summary>
        public const string ACTION_OPEN_FROM_RIGHT_CLICK = "OpenFromRightClick";

        private readonly IMessageBus _messageBus;
        private readonly IActivityFactory _activityFactory;
        private readonly IAnalyticsManager _analyticsManager;
        private readonly IApplicationSettings _applicationSettings;
        private readonly IDialogService _dialogService;
        private readonly IEventHandlerRunner _uiUpdater;
        private readonly IPortableCaseTracker _portableCaseTracker;
        private readonly ICaseTypes _caseTypes;
        private Func<Guid, IArtifactGroup> _artifactGroupLookup;
        private string _caseType;
        private readonly IDictionary<Type, ITelemetryStringConverter> _converters;
        private readonly string[] _explorers = new string[]
        {
            "Relationship view",
            "Artifacts",
            "File system tree view",
            "Registry",
            "Case dashboard"
        };
        
        private bool _forceEnable;
        private LicenseMetadata _licenseMetadata;


        public TelemetryCapture(IMessageBus messageBus, IActivityFactory activityFactory,
            IAnalyticsManager analyticsManager, IApplicationSettings applicationSettings,
            IDialogService dialogService, IEventHandlerRunner uiUpdater, IDictionary<Type, ITelemetryStringConverter> converters,
            IPortableCaseTracker portableCaseTracker, ICaseTypes caseTypes)
        {
            _messageBus = messageBus;
            _activityFactory = activityFactory;
            _applicationSettings = applicationSettings;
            _dialogService = dialogService;
            _uiUpdater = uiUpdater;
            _converters = converters;
            _portableCaseTracker = portableCaseTracker;
            _caseTypes = caseTypes;
            _forceEnable = false;

            _analyticsManager = analyticsManager;

            // Look to see if the setting has been set already and set the capture to skip needing to check this value next open.
            bool? settingValue = _applicationSettings.Get<bool?>(SettingsKey.EXPLORE__ENABLE_TELEMETRY);
            // A null setting means the user has not chosen yet. Tracking is then left as the
            // analytics manager's default until a settings event or opt-in calls SetCapture. A
            // stored false still goes through SetCapture, so it stops tracking.
            if (settingValue != null)
            {
                SetCapture(settingValue.Value);
            }
        }

        #region Public Functions

        /// <summary>
        /// Subscribes the Telemetry to events that trigger reporting from multiple sources.
        /// </summary>
        /// <param name="messageBus">The MessageBus used to allow UI and outside events to be subscribed to by the Telemetry.</param>
        public void SubscribeToEvents(IMessageBus messageBus)
        {
            messageBus.Subscribe<TelemetrySettingsEventArgs>(TelemetrySettingsHandler);
            // The second type argument is the handler's result type for application-start
            // settings. The same pair must be used in Unsubscribe, or the handler stays
            // registered.
            messageBus.Subscribe<ApplicationStartSettingsEventArgs, bool>(ApplicationSettingsHandler);
            messageBus.Subscribe<CaseOpenedEventArgs>(CaseOpenedHandler);

            SubscribeToTelemetryEvents();
        }

        /// <summary>
        /// Unsubscribes the Telemetry from all MessageBus events.
        /// </summary>
        /// <param name="messageBus">The MessageBus used to allow UI and outside events to be subscribed to by the Telemetry.</param>
        public void UnsubscribeFromEvents(IMessageBus messageBus)
        {
            // Telemetry handlers are removed first, in the reverse of the order SubscribeToEvents
            // adds them.
            UnsubscribeFromTelemetryEvents();
            messageBus.Unsubscribe<TelemetrySettingsEventArgs>(TelemetrySettingsHandler);
            messageBus.Unsubscribe<ApplicationStartSettingsEventArgs, bool>(ApplicationSettingsHandler);
            messageBus.Unsubscribe<CaseOpenedEventArgs>(CaseOpenedHandler);
        }

        /// <summary>
        /// Disposes the <see cref="TelemetryCapture">TelemetryCapture</see> object.
        /// </summary>
        /// <remarks>
        /// Disposes the subscription to all events known by the Telemetry.
        /// </remarks>
        public void Dispose()
        {
            // UnsubscribeFromEvents also calls UnsubscribeFromTelemetryEvents, so the telemetry
            // handlers are unsubscribed twice during Dispose.
            UnsubscribeFromTelemetryEvents();
            // Tracking stops here before the bus handlers are removed, so events that arrive
            // between these two steps are handled while tracking is off.
            _analyticsManager.StopTracking();
            // Dispose unsubscribes from the bus given to the constructor. If SubscribeToEvents was
            // called with a different bus, those subscriptions stay in place.
            UnsubscribeFromEvents(_messageBus);
        }


        /// <summary>
        /// Setup Telemetry with a way to lookup metadata about an artifact group at runtime will be invoked to reference the latest metadata possible
        /// </summary>
        /// <param name="artifactGroupLookup">Delegate that takes in a guid to look up metadata and will return IArtifactGroup if found.</param>
        public void SetupArtifactGroupLookup(Func<Guid, IArtifactGroup> artifactGroupLookup)
        {
            // The delegate is stored rather than a snapshot of the metadata, so each lookup sees
            // the latest metadata. It stays null until this is called.
            _artifactGroupLookup = artifactGroupLookup;
        }

        /// <summary>
        /// Inform the reporter to finish gathering data.
        /// </summary>
        public void FinishTelemetry()
        {
            // This finishes gathering through the analytics manager but does not stop tracking or
            // unsubscribe. Dispose does those.
            _analyticsManager.FinishTracking();
        }

        /// <summary>
        /// Sets whether or not to capture telemetry data
        /// </summary>
        /// <param name="enabled">Is capture enabled</param>
        /// <remarks>
        /// This method can be called to temporarily enable/disable telemetry data capture and reporting.
        /// </remarks>
        public void SetCapture(bool enabled)
        {
            // Once ReportOptInCustom(true) has run, _forceEnable stays true for this instance, so
            // every later SetCapture(false) still ends up calling StartTracking. Nothing shown
            // here ever clears the flag.
            if (_forceEnable)
            {
                enabled = true;
            }

            Logger.Debug($"TelemetryCapture.SetCapture() Enabled={enabled}");
            if (enabled)
            {
                _analyticsManager.StartTracking();
            }
            else
            {
                _analyticsManager.StopTracking();
            }
        }
      
        /// <summary>
        /// Report a non-activity telemetry data item which includes exception, capture enabled/disabled and other debug data.
        /// </summary>
        /// <param name="e">Exception which is to be reported.</param>
        /// <param name="isTerminating">Indicate whether or not the exception that is reported should terminate IXP.</param>
        /// <param name="userId">Id for the user that is running IXP</param>
        public void ReportException(Exception e, bool isTerminating, Guid userId)
        {
            Statistics statistics = GetStatisticsWithLicenseMetadata();
            // An empty Guid means no user is known. In that case the Id dimension is left out and
            // the report has only the licence dimensions.
            if (userId != Guid.Empty)
            {
                statistics[TelemetryDimension.Id.ToString()] = userId;
            }
            _analyticsManager.ReportException(e, isTerminating, statistics);

        }
        
        /// <summary>
        /// Report that the user has selected to manually Opt-in to allow for telemetry collection.
        /// </summary>
        /// <param name="value">True if the user is to opt-into the telemetry being collected IXP.</param>
        public void ReportOptInCustom(bool value)
        {
            // Opting out here does nothing. It neither stops tracking nor clears an earlier forced
            // enable. Only SetCapture turns capture off, and only when no opt-in has happened.
            if (value == false)
            {
                return;
            }

            // Set the flag before calling SetCapture so that a later settings event or
            // application-start handler cannot turn tracking back off after the user opts in.
            _forceEnable = true;

            SetCapture(true); // Force enable this now that we are opting in

            // The opt-in report carries OptInNotifier.Id, not a caller-supplied user id. It also
            // carries no licence dimensions, unlike ReportException.
            var dims = new Statistics() {  [TelemetryDimension.Id.ToString()] = OptInNotifier.Id };
            _analyticsManager.ReportActivity(_activityFactory.CreateActivity("TelemetryServiceCustom", "Opt In" + " Custom", "Examine Release"), dims);
        }

        public void UpdateLicensingMetadata(IReadOnlyCollection<LicenseMetadata> licenseMetadata)
        {
            // Only the first entry is used. An empty collection sets this to null, which drops the
            // licence dimensions from later exception reports.
            _licenseMetadata = licenseMetadata.FirstOrDefault();
        }
        #endregion

        /// <summary>
        /// A fresh Statistics is returned on every call, so callers can add keys such as the user
        /// id without changing shared state. With no licence metadata, the result is empty.
        /// </summary>
        private Statistics GetStatisticsWithLicenseMetadata()
        {
            if (_licenseMetadata != null)
            {
                // add cohorts from license metadata
                Statistics metaData = new Statistics()
                {
                    [TelemetryDimension.LicenseCohort.ToString()] = _licenseMetadata.SmsStartDate.ToString("MM-yyyy"),
                    [TelemetryDimension.TestGroup.ToString()] = _licenseMetadata.TestGroup,
                    [TelemetryDimension.LicenseStatus.ToString()] = _licenseMetadata.Status.ToString()
                };
                return metaData;
            }

            return new Statistics();
        }
    }
}
