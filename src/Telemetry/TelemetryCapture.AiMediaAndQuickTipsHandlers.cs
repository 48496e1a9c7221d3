/*
 * Turns messaging-bus telemetry events (AI jobs, OCR, GPU diagnostics, Media Explorer, fatal
 * errors, Quick Tips and media categorization) into analytics activities. Each handler asks
 * _activityFactory for an activity with a category, action and label. It calls
 * GetStatisticsWithLicenseMetadata for the statistics, and some handlers add their own dimensions
 * to them. It then passes ReportActivity to _uiUpdater.Run, whose error callback only writes a
 * debug log entry. The handlers share the _caseType field and the _portableCaseTracker state,
 * which feed the case-type dimension and the categorization categories.
 */
using System;
using System.Linq;
using Autofac;
using Zaldaro.Analysis.Data.DataSets.DataSetEvents;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Analysis.DataProviders.DataAnalytics;
using Zaldaro.Analysis.DataProviders.Identifiers.EventArgs;
using Zaldaro.Analysis.DataProviders.Media.Events;
using Zaldaro.Analysis.DataProviders.PostProcessing.EventArgs;
using Zaldaro.Analytics;
using Zaldaro.Analytics.Activities;
using Zaldaro.Analytics.Statistics;
using Zaldaro.Analytics.Statistics.Environment;
using Zaldaro.Analytics.Statistics.Environment.Telemetry;
using Zaldaro.Analytics.Statistics.TelemetryScopes;
using Zaldaro.Controls.MediaCategories.ViewModel;
using Zaldaro.Licensing.Interfaces.Utilities;
using Zaldaro.Licensing.Interfaces.Utilities.Environment;
using Zaldaro.Logging;
using Zaldaro.Messaging;
using Zaldaro.Messaging.Events.UI;
using Zaldaro.Messaging.Triggers;
using Zaldaro.Model.JobKeys;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry.QuickTips;
using Zaldaro.Analysis.DataProviders.MediaCategories;
using Zaldaro.Utilities.SystemTypeExtensions;
using Zaldaro.Threading.Tasks;
using Zaldaro.Analytics.Engine.Client.Api;
using Zaldaro.Utilities.Enums;
using Zaldaro.Messaging.Activity;

namespace Zaldaro.IEF.Examine.Telemetry
{
    public sealed partial class TelemetryCapture : ITelemetryCapture
    {
        /// <summary>
        /// Reports GPU diagnostics as one ZaldaroAI activity, with the diagnostics text as its label
        /// and the CUDA device count as a statistic. A null argument reports nothing.
        /// </summary>
        private void ReportGpuDiagnostics(IGpuDiagnostics diagnostics)
        {
            if (diagnostics == null)
            {
                return;
            }

            // The diagnostics object's own ToString text becomes the activity label, so whatever
            // that override prints is what gets reported.
            var diagnosticsStr = diagnostics.ToString();
            // Starting from GetStatisticsWithLicenseMetadata sends the license metadata along with
            // the GPU count.
            var analyticsStats = GetStatisticsWithLicenseMetadata();
            // The dimension key is the enum member's name as a string, and the value is how many
            // CUDA device names were found; for example, two device names report 2.
            analyticsStats[TelemetryDimension.GpuCount.ToString()] = diagnostics.AllCudaDeviceNames.Count;
            var gpuDiagnosticsActivity = _activityFactory.CreateActivity("ZaldaroAI", "GpuDiagnostics", diagnosticsStr);
            // A failure handed to the error callback is written to the debug log with the
            // exception and is not reported anywhere else.
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(gpuDiagnosticsActivity, analyticsStats), e => Logger.Debug("Unable to send Zaldaro AI GPU diagnostics", e));
        }

        /// <summary>
        /// Reports the end of an AI analytics job with per-job statistics; the job type key decides
        /// which kind of job is named in the activity.
        /// </summary>
        private void OnZaldaroAiAnalyticsJobEnded(object sender, AnalyticsJobStatisticsEventArgs eventArgs, ICancellationToken cancellationToken,
            IMessageToken token)
        {
            // Only the feature-vector extraction key maps to "CbirJob"; every other job type key
            // is reported as "ClassificationJob", and that choice gates the classification-only
            // statistics below.
            var action = eventArgs.JobTypeKey.Equals(FeatureVectorExtractionJobKey.KEY) ? "CbirJob" : "ClassificationJob";
            var analyticsActivity = _activityFactory.CreateActivity("ZaldaroAI", action, "Ended");
            // A missing duration becomes -1, which is later cast to long, so a report of -1 means
            // no duration was available.
            var classifyDuration = eventArgs.JobStatusReport.Duration?.TotalSeconds ?? -1;
            var analyticsStats = GetStatisticsWithLicenseMetadata();
            // Item type and the models used only make sense for classification jobs; the model
            // names are joined with semicolons, so models "A" and "B" report "A;B".
            if (action == "ClassificationJob")
            {
                analyticsStats[TelemetryDimension.ItemType.ToString()] = eventArgs.ItemType;
                analyticsStats[TelemetryDimension.ModelsRun.ToString()] = string.Join(";", eventArgs.ClassifiedBy);
            }
            analyticsStats[TelemetryDimension.CaseType.ToString()] = _caseType;
            // The job status is reported by its Id rather than its display text.
            analyticsStats[TelemetryDimension.JobStatus.ToString()] = eventArgs.JobStatusReport.JobActionStatus.Id;
            analyticsStats[TelemetryDimension.Optimization.ToString()] = eventArgs.Optimization;
            analyticsStats[TelemetryDimension.GpuCompute.ToString()] = eventArgs.GpuCompute;
            analyticsStats[TelemetryDimension.GpuName.ToString()] = eventArgs.GpuName;
            analyticsStats["NumberItemsProcessed"] = eventArgs.NumberItemsProcessed;
            analyticsStats["NumberItemsRequested"] = eventArgs.TotalNumberItemsToClassify;
            // The cast to long truncates toward zero, so 12.7 seconds reports 12 and the -1
            // sentinel stays -1.
            analyticsStats["ClassifyDuration"] = (long)classifyDuration;
            // The tagged-item count is added only for classification jobs, and it is added after
            // the shared dimensions.
            if (action == "ClassificationJob")
            {
                analyticsStats["NumberItemsTagged"] = eventArgs.NumberItemsTagged;
            }
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(analyticsActivity, analyticsStats), e => Logger.Debug($"Unable to send Zaldaro AI {action}", e));
        }

        /// <summary>
        /// Reports the end of an OCR job with the same "ZaldaroAI" category as the other AI jobs.
        /// </summary>
        private void OnOcrJobEnded(object sender, OcrJobStatisticsEventArgs eventArgs, ICancellationToken cancellationToken,
           IMessageToken token)
        {
            var analyticsActivity = _activityFactory.CreateActivity("ZaldaroAI", "OcrJob", "Ended");
            var analyticsStats = GetStatisticsWithLicenseMetadata();
            var classifyDuration = eventArgs.Duration?.TotalSeconds ?? -1;
            // The OCR settings go into the ModelsRun dimension, so OCR and classification reports
            // can be compared on the same column.
            analyticsStats[TelemetryDimension.ModelsRun.ToString()] = eventArgs.OcrSettings;
            // Unlike the analytics job handler, the status here is the status value's ToString
            // text and not an Id.
            analyticsStats[TelemetryDimension.JobStatus.ToString()] = eventArgs.JobStatus.ToString();
            analyticsStats["HitCount"] = eventArgs.TotalOcrResults;
            // The same -1 rule as the analytics job applies: a null duration reports -1, and
            // fractional seconds are truncated.
            analyticsStats["ClassifyDuration"] = (long)classifyDuration;
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(analyticsActivity, analyticsStats), e => Logger.Debug($"Unable to send Zaldaro AI OcrJob", e));
        }

        /// <summary>
        /// Reports a Prague event, using the event name as the activity label and the event's label
        /// as the ModelsRun dimension.
        /// </summary>
        private void OnPragueTelemetryEvent(object sender, PragueTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            var pragueActivity = _activityFactory.CreateActivity("ZaldaroAI", "Prague", eventArgs.Event);
            var analyticsStats = GetStatisticsWithLicenseMetadata();
            analyticsStats[TelemetryDimension.CaseType.ToString()] = _caseType;
            analyticsStats[TelemetryDimension.ModelsRun.ToString()] = eventArgs.Label;
            // The event's Count is stored under the same "HitCount" key that OCR uses for its
            // result total.
            analyticsStats["HitCount"] = eventArgs.Count;
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(pragueActivity, analyticsStats), e => Logger.Debug($"Unable to send Prague telemetry", e));
        }

        /// <summary>
        /// Reports one find-similar-images search, with its outcome, where it was started from, and
        /// its scan and result statistics.
        /// </summary>
        private void OnFindSimilarImagesAction(object sender, FindSimilarTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            var action = "CbirFindSimilar";
            var errorText = eventArgs.Statistics.ErrorText;
            // A null or empty error text counts as success; otherwise the error text itself
            // becomes the activity label, so each distinct error shows up as its own outcome.
            var outcome = string.IsNullOrEmpty(errorText) ? "Success" : errorText;
            var findSimilarActivity = _activityFactory.CreateActivity("ZaldaroAI", action, outcome);
            var analyticsStats = GetStatisticsWithLicenseMetadata();
            analyticsStats[TelemetryDimension.CaseType.ToString()] = _caseType;
            // The click origin is stored under the ViewChanged dimension.
            analyticsStats[TelemetryDimension.ViewChanged.ToString()] = eventArgs.ClickOrigin;
            analyticsStats["FindSimilarScanCount"] = eventArgs.Statistics.ScanCount;
            analyticsStats["FindSimilarResultCount"] = eventArgs.Statistics.ResultCount;
            // The elapsed seconds are truncated by the long cast, so 3.9 reports 3.
            analyticsStats["FindSimilarDuration"] = (long)eventArgs.Statistics.ElapsedTimeS;
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(findSimilarActivity, analyticsStats), e => Logger.Debug($"Unable to send Zaldaro AI {action}", e));
        }

        #region Media Explorer

        /// <summary>
        /// The chosen sorting option is the label, and the only statistics are those from
        /// GetStatisticsWithLicenseMetadata.
        /// </summary>
        private void OnMediaExplorerSortingOptionChanged(object sender, MediaExplorerSortingOptionChangedEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            var activity = _activityFactory.CreateActivity("MediaExplorer", "SortingOptionChanged", eventArgs.SortingOption);
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, GetStatisticsWithLicenseMetadata()), e => Logger.Debug($"Unable to send Media Explorer sorting option changed", e));
        }

        private void OnMediaExplorerGroupingOptionChanged(object sender, MediaExplorerGroupingOptionChangedEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            var activity = _activityFactory.CreateActivity("MediaExplorer", "GroupingOptionChanged", eventArgs.GroupingOption);
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, GetStatisticsWithLicenseMetadata()), e => Logger.Debug($"Unable to send Media Explorer grouping option changed", e));
        }

        private void OnMediaExplorerFilterChanged(object sender, MediaExplorerFilterChangedEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            // An empty filter selection reports nothing at all.
            if (!eventArgs.FilterOptions.Any())
            {
                return;
            }
            // Sorting the options before joining means the same set always gives the same label
            // whatever the click order; for example, "Video" then "Image" reports "Image,Video".
            var activity = _activityFactory.CreateActivity("MediaExplorer", "FilterChanged", string.Join(",", eventArgs.FilterOptions.OrderBy(x => x)));
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, GetStatisticsWithLicenseMetadata()), e => Logger.Debug($"Unable to send Media Explorer filter changed", e));
        }

        #endregion

        #region Fatal Exceptions

        /// <summary>
        /// Builds one label describing an AI analytics failure and reports it as a "FatalException"
        /// activity.
        /// </summary>
        private void OnDataAnalyticsError(object sender, DataAnalyticsErrorEventArgs eventArgs, ICancellationToken cancellationtoken, IMessageToken token)
        {
            var msg = eventArgs.ErrorMessage;
            if (eventArgs.GpuDiagnostics != null)
            {
                // GPU diagnostics, when present, are appended after a comma; for example, message
                // "Failed" with diagnostics text "D" gives "Failed,D".
                msg += $",{eventArgs.GpuDiagnostics}";
            }
            // Detail is added only when there is an inner exception and the exception's code, read
            // as an int, equals 200; the null check must come first because the inner message is
            // read next.
            if (eventArgs.AnalyticsException.InnerException != null && (int)(eventArgs.AnalyticsException.Code) == 200)
            {
                msg += ": " + eventArgs.AnalyticsException.InnerException.Message;
                // The OS version is added only on this path, after the inner exception's message,
                // each part separated by ": ".
                msg += ": OS Version: " + Environment.OSVersion.ToString();
            }
            var analyticsExceptionActivity = _activityFactory.CreateActivity("ZaldaroAI", "FatalException", msg);
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(analyticsExceptionActivity, GetStatisticsWithLicenseMetadata()), e => Logger.Debug($"Unable to send Zaldaro AI exception", e));
        }

        /// <summary>
        /// Reports a data set error under the "DataSet" category, with the error message as the
        /// label and no extra detail.
        /// </summary>
        private void OnDataSetError(object sender, DataSetErrorEventArgs eventArgs, ICancellationToken cancellationtoken, IMessageToken token)
        {
            var msg = eventArgs.ErrorMessage;
            var dataSetErrorExceptionActivity = _activityFactory.CreateActivity("DataSet", "AxiomFatalException", msg);
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(dataSetErrorExceptionActivity, GetStatisticsWithLicenseMetadata()), e => Logger.Debug($"Unable to send DataSet Error exception", e));
        }

        #endregion

        #region Quick Tips

        private void OnQuickTipsIsHelpful(object sender, QuickTipsIsHelpfulTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            // The label puts the card name and the name of the Helpful value together with a
            // colon, for example "Intro:Yes", and the case type is appended next.
            var msg = $"{eventArgs.CardName}:{eventArgs.Helpful.Name}";
            msg = $"{msg} CaseType:{eventArgs.CaseTypeAttribute.ToString()}";
            var activity = _activityFactory.CreateActivity("QuickTips", "Helpful", msg);
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, GetStatisticsWithLicenseMetadata()), e => Logger.Debug($"Unable to send quick tips helpful message", e));
        }

        private void OnQuickTipsDontShowThisAgain(object sender, QuickTipsDoNotShowThisAgainTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            // The label records the HideQuickTips value as text after a fixed prefix.
            var activity = _activityFactory.CreateActivity("QuickTips", "DontShowAgain", $"Don't Show this again clicked:{eventArgs.HideQuickTips.ToString()}");
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, GetStatisticsWithLicenseMetadata()), e => Logger.Debug($"Unable to send quick tips don't show this again clicked", e));
        }

        private void OnQuickTipsWindowClosed(object sender, QuickTipsClosedTelemetryEvengArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            // The label pairs the card name with its index, for example "Intro:3", so it shows
            // which card was on screen when the window closed.
            var activity = _activityFactory.CreateActivity("QuickTips", "WindowClosed", $"{eventArgs.CardName}:{eventArgs.CardIndex}");
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, GetStatisticsWithLicenseMetadata()), e => Logger.Debug($"Unable to send quick tips don't show this again clicked", e));
        }

        #endregion

        #region Media Categorization

        /// <summary>
        /// The category starts with the portable-case state, so portable and non-portable cases are
        /// counted apart; the action and label come unchanged from the event.
        /// </summary>
        private void OnMediaCategorization(object sender, MediaCategorizedTelemetryEventArgs eventargs, ICancellationToken cancellationtoken, IMessageToken token)
        {
            var category = _portableCaseTracker.IsPortableCase ? "IsPortableCase, MediaCategorization" : "IsNotPortableCase, MediaCategorization";
            var activity = _activityFactory.CreateActivity(category, eventargs.EventAction, eventargs.EventLabel);
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, GetStatisticsWithLicenseMetadata()), e => Logger.Debug($"Unable to send media categorization used", e));
        }

        private void OnMediaCategorizedFirstTime(object sender, MediaCategorizedFirstTimeTelemetryEventArgs eventargs, ICancellationToken cancellationtoken, IMessageToken token)
        {
            // The same portable-case category is used here, but the action and label are fixed, so
            // each report counts one first-time categorization of a case.
            var category = _portableCaseTracker.IsPortableCase ? "IsPortableCase, MediaCategorization" : "IsNotPortableCase, MediaCategorization";
            var activity = _activityFactory.CreateActivity(category, "Media Categorized", "Unique Case");
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, GetStatisticsWithLicenseMetadata()), e => Logger.Debug($"Unable to send media categorization used", e));
        }

        /// <summary>
        /// Sends two activities under one category: first the updated category names, then the
        /// count as text.
        /// </summary>
        private void OnMediaCategoryHashAdded(object sender, MediaCategoryHashAddedTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            var portableCaseString = _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase";
            // The categories are joined with commas in the order the event lists them; they are
            // not sorted.
            var activity = _activityFactory.CreateActivity($"{portableCaseString}, MediaCategorization", "HashsetUpdated", string.Join(",", eventArgs.Categories));
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, GetStatisticsWithLicenseMetadata()), e => Logger.Debug($"Unable to send media category hash set data", e));

            // The count goes out as its own activity label, so this count is reported as text and
            // not as a numeric statistic.
            var countActivity = _activityFactory.CreateActivity($"{portableCaseString}, MediaCategorization", "HashsetUpdatedCounts", eventArgs.Count.ToString());
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(countActivity, GetStatisticsWithLicenseMetadata()), e => Logger.Debug($"Unable to send media category hash set data", e));
        }

        private void OnMediaCategoryFiltersUsed(object sender, MediaCategoriesFilterUsedTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            // A null UncategorizedActive value and a false value both leave the list unchanged;
            // only true appends "Uncategorized".
            if (eventArgs.UncategorizedActive.HasValue)
            {
                if (eventArgs.UncategorizedActive.Value)
                {
                    // This appends to the event's own Categories list before joining, so
                    // "Uncategorized" becomes the last name in the label.
                    eventArgs.Categories.Add("Uncategorized");
                }
            }
            var isPortableCase = _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase";
            var activity = _activityFactory.CreateActivity($"{isPortableCase}, MediaCategorization", "MediaCategoriesFilter", string.Join(",", eventArgs.Categories));
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, GetStatisticsWithLicenseMetadata()), e => Logger.Debug($"Unable to send media category filter data", e));
        }

        private void OnCategorizationProfileAction(object sender, CategorizationProfileTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
        {
            var portableCaseString = _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase";
            // This category uses "MCATCategorizationProfile" in place of "MediaCategorization";
            // the action is fixed and the event's Action becomes the label.
            var activity = _activityFactory.CreateActivity($"{portableCaseString}, MCATCategorizationProfile", "Categorization Profile", eventArgs.Action);
            _uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, GetStatisticsWithLicenseMetadata()), e => Logger.Debug($"Unable to send categorization profile data", e));
        }

        #endregion Categorization
    }
}
