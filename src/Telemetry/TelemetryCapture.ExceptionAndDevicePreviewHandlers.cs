/*
 * Message-bus handlers that turn portable-case, database-corruption, exception, device-preview and
 * external-map events into telemetry. The activity handlers build an activity from a category,
 * name and value, gather statistics with license metadata, and submit the report through the UI
 * updater. The updater's failure callback logs at debug level. The two exception handlers instead
 * call ReportException, then FinishTelemetry when the exception is terminating.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Zaldaro.Analysis.DataProviders.Artifacts.DevicePreview;
using Zaldaro.Analysis.DataProviders.Artifacts.DevicePreview.Telemetry;
using Zaldaro.Analysis.DataProviders.Exporting;
using Zaldaro.Analytics;
using Zaldaro.Analytics.Activities;
using Zaldaro.Analytics.Statistics;
using Zaldaro.Contracts;
using Zaldaro.Logging;
using Zaldaro.Manager;
using Zaldaro.Messaging;
using Zaldaro.Licensing;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry;
using Zaldaro.Messaging.Events;

namespace Zaldaro.IEF.Examine.Telemetry
{
    /// <summary>
    /// Handles telemetry data capturing.
    /// </summary>
    public sealed partial class TelemetryCapture : ITelemetryCapture
    {
        private void PortableCaseEvidenceTelemetryEvent(object sender, PortableCaseEvidenceTelemetryEventArgs eventArgs,
            Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken messageToken)
        {
            var hasComputer = eventArgs.HasComputerHits;
            var hasMobile = eventArgs.HasMobileHits;

            // The action text joins the two flags. With both set it reads "Portable case has
            // Mobile evidence hits and Computer evidence hits". With only the computer flag it
            // reads "Portable case has Computer evidence hits". With neither it ends in a trailing
            // space.
            string action =
                $"Portable case has {(hasMobile ? "Mobile evidence hits" : string.Empty)}{(hasComputer && hasMobile ? " and " : string.Empty)}{(hasComputer ? "Computer evidence hits" : string.Empty)}";

            IActivity dataActivity = _activityFactory.CreateActivity(TelemetryCaptureTextMetricHelper.PORTABLE_CASE,
                "PortableCaseEvidence", action);

            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(
                () => _analyticsManager.ReportActivity(dataActivity, statistics),
                e => Logger.Debug("Unable to send the types of evidence hits in a portable case", e)
            );
        }

        private void DatabaseDiskImageMalformedTelemetryEvent(object sender, DatabaseDiskImageMalformedEventArgs eventArgs,
            Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken messageToken)
        {
            // The text is fixed; nothing from the event arguments is reported.
            var action = "Unable to use case due to database disk image malformed";
            // The literal "CaseOpen" has the same value as the helper's CASE_OPEN constant, so
            // both land in one category.
            IActivity dataActivity = _activityFactory.CreateActivity("CaseOpen", "DatabaseDiskImageMalformed",
                action);
            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(
                () => _analyticsManager.ReportActivity(dataActivity, statistics),
                e => Logger.Debug("Unable to send database disk image malformed telemetry", e)
            );
        }

        /// <summary>
        /// The exception is reported before FinishTelemetry runs. A non-terminating exception is
        /// reported and telemetry keeps running.
        /// </summary>
        private void ReportExceptionTelemetry(object sender, ReportExceptionEventArgs eventArgs,
            Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken messageToken)
        {
            ReportException(eventArgs.Ex, eventArgs.IsTerminating, eventArgs.UserId);
            if (eventArgs.IsTerminating)
            {
                FinishTelemetry();
            }
        }

        /// <summary>
        /// SQL exceptions follow the same path as general exceptions; only the subscribed event
        /// type differs.
        /// </summary>
        private void ReportSQLExceptionTelemetry(object sender, ReportSQLExceptionEventArgs eventArgs,
            Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken messageToken)
        {
            ReportException(eventArgs.Ex, eventArgs.IsTerminating, eventArgs.UserId);
            if (eventArgs.IsTerminating)
            {
                FinishTelemetry();
            }
        }

        private void DevicePreviewUsageTelemetryEvent(object sender, DevicePreviewUsageTelemetryEventArgs eventArgs,
            Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken messageToken)
        {
            // The usage count is formatted with the invariant culture so the value text does not
            // depend on the current culture.
            IActivity dataActivity = _activityFactory.CreateActivity(CATEGORY_MOBILE_VIEW,
                    eventArgs.UsageName, eventArgs.UsageCount.ToString(CultureInfo.InvariantCulture));

            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(
                () => _analyticsManager.ReportActivity(dataActivity, statistics),
                e => Logger.Debug("Failed to report activity for DevicePreviewUsageTelemetryEventArgs", e)
            );
        }

        private void DevicePreviewSettingTelemetryEvent(object sender, DevicePreviewSettingTelemetryEventArgs eventArgs,
            Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken messageToken)
        {
            // The setting name and value become the activity name and value unchanged.
            IActivity dataActivity = _activityFactory.CreateActivity(CATEGORY_MOBILE_VIEW,
                eventArgs.SettingName, eventArgs.SettingValue);

            var statistics = GetStatisticsWithLicenseMetadata();
            _uiUpdater.Run(
                () => _analyticsManager.ReportActivity(dataActivity, statistics),
                e => Logger.Debug("Failed to report activity for DevicePreviewSettingTelemetryEventArgs", e)
            );
        }

        private void
            OpenLocationInExternalApplicationTelemetryEvent(object sender,
                OpenLocationInExternalApplicationTelemetryEventArgs eventArgs,
                Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken messageToken)
        {
            // The category and action are fixed constants; only the artifact name varies between
            // reports.
            IActivity dataActivity = _activityFactory.CreateActivity(CATEGORY_EXTERNAL_MAP_VIEWER,
                ACTION_OPEN_FROM_RIGHT_CLICK, eventArgs.ArtifactName);
            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(
                () => _analyticsManager.ReportActivity(dataActivity, statistics),
                e => Logger.Debug(
                    "Failed to report activity for OpenLocationInExternalApplicationTelemetryEventArgs", e)
            );
        }
    }
}
