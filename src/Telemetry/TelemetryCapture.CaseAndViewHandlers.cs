using System;
using System.Linq;
using System.Reflection;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Analysis.DataProviders.Artifacts.ArtifactEventArgs;
using Zaldaro.Analysis.DataProviders.Cases;
using Zaldaro.Analysis.DataProviders.Exporting;
using Zaldaro.Analysis.DataProviders.PostProcessing.EventArgs;
using Zaldaro.Analytics;
using Zaldaro.Analytics.Activities;
using Zaldaro.Analytics.Statistics;
using Zaldaro.ApplicationSettings;
using Zaldaro.Axiom.Model.Case.Api.Filtering.Composite;
using Zaldaro.Axiom.Model.Case.Api.SearchModel;
using Zaldaro.Axiom.Model.Case.Api.SearchModel.Composites;
using Zaldaro.Axiom.Model.Case.Api.SearchModel.Composites.Dates;
using Zaldaro.Axiom.Model.Case.Api.SearchModel.Composites.Numbers;
using Zaldaro.Axiom.Model.Case.Api.SearchModel.Composites.Text;
using Zaldaro.Axiom.Model.Case.Api.SearchModel.Leaves.Lists;
using Zaldaro.Axiom.Model.Case.Api.SearchModel.Leaves.Tags;
using Zaldaro.Axiom.Model.Case.Api.SearchModel.Leaves.Values;
using Zaldaro.Axiom.Services.Search.SearchTelemetry;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Localization;
using Zaldaro.Logging;
using Zaldaro.Messaging;
using Zaldaro.Messaging.Events;
using Zaldaro.Model.Case;
using Zaldaro.Model.Case.CaseTypes;
using Zaldaro.Model.Case.Jobs;
using Zaldaro.Threading.Tasks;
using Zaldaro.Tools.AXIOMExamine.Telemetry;
using Zaldaro.Utilities.Resources;
using Zaldaro.Utilities.Windows;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry;
using Zaldaro.Views.Wpf.Common;
using Microsoft.VisualBasic.Devices;

namespace Zaldaro.IEF.Examine.Telemetry
{
    /// <summary>
    /// Class to handle gathering telemetry for user interaction
    /// </summary>
    public sealed partial class TelemetryCapture : ITelemetryCapture, IMessageBusClient, IDisposable
    {
        /// <summary>
        /// Handler for the Job Status Report Event.
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="eventArgs">The arguments containing the job status data.</param>
        /// <param name="cancellationtoken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        /// <exception cref="ObjectDisposedException">The instance has been disposed.</exception>
        /// <exception cref="ArgumentNullException">One or more required arguments are null.</exception>
        private void JobStatusReportEvent(
            object sender,
            JobStatusReportEventArgs eventArgs,
            ICancellationToken cancellationtoken,
            IMessageToken token)
        {
            // Only ended jobs that carry a duration are reported, so each job sends at most one
            // activity and the statistic read below never sees a missing duration. A running job,
            // or an ended one whose duration is null, is skipped without logging anything.
            if (!eventArgs.JobStatus.JobActionStatus.HasEnded ||
                !eventArgs.JobStatus.Duration.HasValue)
            {
                return;
            }

            // The job type is the runtime type name of the job type key, not a value the key
            // carries. Renaming that key class therefore changes the reported label.
            var jobType = eventArgs.JobId.JobTypeKey.GetType().Name;
            var percentComplete = $"Job ended at {eventArgs.JobStatus.PercentComplete}% complete";

            var dataActivity =
                _activityFactory.CreateActivity(
                    "BackgroundJob",
                    jobType,
                    percentComplete);

            var statistics = GetStatisticsWithLicenseMetadata();
            // The null-conditional read is kept, but the guard above already ensures the duration
            // has a value here. The figure is fractional seconds; for example, 90.5 seconds is
            // reported as 90.5.
            statistics["BackgroundJobDuration"] = eventArgs.JobStatus.Duration?.TotalSeconds;
            statistics["BackgroundJobPercentage"] = eventArgs.JobStatus.PercentComplete;

            Logger.Info($"Background job {jobType} ended at {eventArgs.JobStatus.PercentComplete}%");

            // Every handler builds the activity and statistics on the calling thread and sends
            // only the report through the UI updater. Analytics must run on the UI thread, and a
            // failed send is only logged at debug level, so it never reaches the publisher of the
            // event.
            _uiUpdater.Run(() =>
            {
                // Analytics needs to be in UI thread
                _analyticsManager.ReportActivity(dataActivity, statistics);
            }, e =>
            {
                Logger.Debug("Unable to send background job analytics data", e);
            });
        }

        /// <summary>
        /// Handler for the Culture Changed event.
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="args">The arguments.</param>
        /// <param name="cancellationtoken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        /// <exception cref="ObjectDisposedException">The instance has been disposed.</exception>
        /// <exception cref="ArgumentNullException">One or more required arguments are null.</exception>
        private void CultureChangedEvent(
            object sender,
            CultureChangedEventArgs args,
            ICancellationToken cancellationtoken,
            IMessageToken token)
        {
            var culture = args.NewCulture.Name;

            var activity = _activityFactory.CreateActivity(
                "Setting",
                "Current Culture",
                culture);

            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(() =>
            {
                _analyticsManager.ReportActivity(activity, statistics);
            }, e =>
            {
                Logger.Debug("Unable to send culture changed analytics data", e);
            });
        }

        /// <summary>
        /// Handles the ApplicationStartSettingsEvent
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="eventArgs">Event arguments.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <returns>True to resume the application start; false otherwise.</returns>
        /// <exception cref="ObjectDisposedException">The instance has been disposed.</exception>
        /// <exception cref="ArgumentNullException">One or more required arguments are null.</exception>
        private bool ApplicationSettingsHandler(
            object sender,
            ApplicationStartSettingsEventArgs eventArgs,
            ICancellationToken cancellationToken)
        {
            // The startup activity is reported before the telemetry setting is read. It is
            // therefore sent on every start, even when telemetry has not yet been accepted or
            // declined.
            ReportStartupActivity(eventArgs);

            // The setting is three-state. Null means the user has never chosen, while true or
            // false is a stored answer.
            var result = _applicationSettings.Get<bool?>(SettingsKey.Telemetry);

            // Returning false asks the caller not to resume the application start while the opt-in
            // dialog is in use. The dialog is built with the settings and message bus, so the
            // user's choice can be stored and announced from there.
            if (result == null)
            {
                // Unspecified. Open the dialog so the user can specify.
                var uiCommand = new ShowTelemetryOptInDialogCommand(_dialogService, _messageBus, _applicationSettings);
                uiCommand.Execute(null);
                return false;
            }

            // SetCapture runs directly here rather than through the UI updater, unlike the
            // settings-change handler below. It relies on this handler already being on a thread
            // where that is allowed.
            SetCapture(result.Value);

            // No prompting required; we already have a setting.
            return true;
        }

        /// <summary>
        /// Handles the TelemetrySettingsEvent
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="eventArgs">Event arguments.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        /// <exception cref="ObjectDisposedException">The instance has been disposed.</exception>
        /// <exception cref="ArgumentNullException">One or more required arguments are null.</exception>
        private void TelemetrySettingsHandler(
            object sender,
            TelemetrySettingsEventArgs eventArgs,
            ICancellationToken cancellationToken,
            IMessageToken token)
        {
            // Settings changes can arrive from any thread, so enabling or disabling capture is
            // moved onto the UI thread.
            _uiUpdater.Run(() => { SetCapture(eventArgs.Enabled); }, e => { Logger.Debug("Unable to execute SetCapture", e); });
        }

        /// <summary>
        /// Handler for the Case Opened event from the Data Provider (EventBus).
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="eventArgs">The event data containing the case context information.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        /// <exception cref="ObjectDisposedException">The instance has been disposed.</exception>
        /// <exception cref="ArgumentNullException">One or more required arguments are null.</exception>
        private void CaseOpenedHandler(
            object sender,
            CaseOpenedEventArgs eventArgs,
            ICancellationToken cancellationToken,
            IMessageToken token)
        {
            // attempt to get the case type out of here
            var info = eventArgs.CaseContext?.CaseInfoAttributes?.FirstOrDefault(x => x.Name == TelemetryDimension.CaseType.ToString());

            // A missing case context, missing attributes or no case-type attribute all fall back
            // to "Unset". The field keeps its last value until the next case is opened.
            if (info != null)
            {
                // The attribute value must be an integer string. If it is not, int.Parse throws
                // and the case type stays at whatever the previous case set.
                var caseType = _caseTypes.GetCaseTypeFromInteger(int.Parse(info.Value));
                // The English translation of the friendly name is used, so the reported case type
                // does not vary with the UI culture.
                _caseType = !caseType.IsSet() ? "Unset" : ResourceHelper.GetEnglishTranslation(caseType.FriendlyName, EngineStrings.ResourceManager);
            }
            else
            {
                _caseType = "Unset";
            }
        }

        /// <summary>
        /// Handler for the Case Loaded event from the UI ViewModel
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="eventArgs">The arguments.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="messageToken">An event token.</param>
        private void CaseLoadedEvent(
            object sender,
            CaseLoadedTelemetryEventArgs eventArgs,
            ICancellationToken cancellationToken,
            IMessageToken messageToken)
        {
            // The load is split into two phases measured from three timestamps. For example, if
            // the case opens at 0 s, artifacts finish loading at 12.7 s and the UI finishes at
            // 15.2 s, the data phase is 12.7 s and the UI phase is 2.5 s.
            var dataTime = eventArgs.ArtifactsLoadedTime - eventArgs.CaseOpenedTime;
            var uiTime = eventArgs.UILoadedTime - eventArgs.ArtifactsLoadedTime;

            Logger.Debug($"CaseLoadedTelemetryEvent() DataTime:{dataTime}  UITime:{uiTime}");

            var caseLoaded = $"Load {eventArgs.HitCount} hits";

            var dataActivity =
                _activityFactory.CreateActivity(
                    "Case",
                    "Load",
                    caseLoaded);

            var statistics = GetStatisticsWithLicenseMetadata();
            // The cast to long truncates toward zero, so the 12.7 s data phase is reported as 12.
            // Any phase shorter than one second is reported as 0, while the log line below keeps
            // the fractional seconds.
            statistics["DataLoadDuration"] = (long)dataTime.TotalSeconds;
            statistics["UILoadDuration"] = (long)uiTime.TotalSeconds;
            statistics["HitCount"] = (long)eventArgs.HitCount;
            // The flag is sent as 1 or 0 rather than a boolean, so it can be summed or averaged as
            // a number.
            statistics["IsPortableCase"] = eventArgs.IsPortableCase ? 1 : 0;
            // The dimension uses its own name as its value. It acts as a marker on the record
            // rather than carrying data.
            statistics[TelemetryDimension.CaseLoading.ToString()] = TelemetryDimension.CaseLoading.ToString();
            // The case type is the value captured by the most recent case-opened event. If no
            // case-opened event has arrived yet, this is whatever the field holds at that point.
            statistics[TelemetryDimension.CaseType.ToString()] = _caseType;

            Logger.Info($"Application: {AppDomain.CurrentDomain.FriendlyName} \t Version: {Assembly.GetExecutingAssembly().GetName().Version}");
            Logger.Info($"OS: {Environment.OSVersion} \t 64-bit: {Environment.Is64BitOperatingSystem}");

            // Machine details are only written to the local log and are not added to the telemetry
            // statistics.
            var computerInfo = new ComputerInfo();
            var physicalMemory = computerInfo.TotalPhysicalMemory;

            Logger.Info($"Physical Memory: {physicalMemory} bytes");
            Logger.Info($"Case Loaded. Hits:{eventArgs.HitCount}  DataLoadTime:{dataTime.TotalSeconds}s  UILoadTime:{uiTime.TotalSeconds}s  IsPortableCase:{eventArgs.IsPortableCase}");

            _uiUpdater.Run(() =>
            {
                // Analytics needs to be in UI thread
                _analyticsManager.ReportActivity(dataActivity, statistics);
            }, e =>
            {
                Logger.Debug("Unable to send case loading analytics data", e);
            });
        }

        /// <summary>
        /// Handler for the View Popout event
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="eventArgs">The arguments.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="messageToken">An event token.</param>
        private void ViewPopoutEvent(
            object sender,
            ViewPopoutTelemetryEventArgs eventArgs,
            ICancellationToken cancellationToken,
            IMessageToken messageToken)
        {
            // View and panel names are looked up as resource keys and reported in English. When no
            // translation is found, the raw name is used instead.
            var viewName = ResourceHelper.GetEnglishTranslation(eventArgs.ParentViewName, ExamineStrings.ResourceManager) ?? eventArgs.ParentViewName;
            var panelName = ResourceHelper.GetEnglishTranslation(eventArgs.PanelName, ExamineStrings.ResourceManager) ?? eventArgs.PanelName;

            var viewPoppedOutText = $"Parent: {viewName}, Column: {panelName}, PoppedOut? {eventArgs.IsPoppedOut}";

            var popName = eventArgs.IsPoppedOut ? "PopOut" : "PopIn";
            var viewActivityName = $"{viewName}/{panelName}";

            var dataActivity =
                _activityFactory.CreateActivity(
                    "Views",
                    popName,
                    viewActivityName);

            var statistics = GetStatisticsWithLicenseMetadata();

            statistics[TelemetryDimension.ViewPoppedOut.ToString()] = viewPoppedOutText;

            _uiUpdater.Run(() =>
            {
                _analyticsManager.ReportActivity(dataActivity, statistics);
            }, e =>
            {
                Logger.Debug("Unable to send view popout analytics data", e);
            });
        }

        /// <summary>
        /// Handler for the View Changed event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="eventArgs">The arguments.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        private void ViewChangedEvent(
            object sender,
            ViewChangedTelemetryEventArgs eventArgs,
            ICancellationToken cancellationToken,
            IMessageToken token)
        {
            // A change to a blank view name sends nothing. The previous view name is not checked
            // and may be blank in the reported transition.
            if (string.IsNullOrWhiteSpace(eventArgs.ViewName))
            {
                return;
            }

            var previousView = ResourceHelper.GetEnglishTranslation(eventArgs.PreviousViewName, ExamineStrings.ResourceManager) ?? eventArgs.PreviousViewName;
            var currentView = ResourceHelper.GetEnglishTranslation(eventArgs.ViewName, ExamineStrings.ResourceManager) ?? eventArgs.ViewName;
            // The transition is reported as a single string; for example, a move from Home to
            // Timeline is sent as "Home -> Timeline".
            var viewActivityName = $"{previousView} -> {currentView}";

            var dataActivity =
                _activityFactory.CreateActivity(
                    "Views",
                    "Data View Changed",
                    viewActivityName);

            
            var statistics = GetStatisticsWithLicenseMetadata();
            statistics[TelemetryDimension.CaseType.ToString()] = _caseType;
            Logger.Info("Data view Changed.  New view:" + currentView);

            _uiUpdater.Run(() =>
            {
                _analyticsManager.ReportActivity(dataActivity, statistics);
            }, e =>
            {
                Logger.Debug("Unable to send view changed analytics data", e);
            });
        }

        /// <summary>
        /// Handler for the View Context Changed event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="eventArgs">The arguments.</param>
        /// <param name="cancellationtoken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        private void ViewContextChangedEvent(
            object sender,
            ViewContextChangedTelemetryEventArgs eventArgs,
            ICancellationToken cancellationtoken,
            IMessageToken token)
        {
            if (string.IsNullOrWhiteSpace(eventArgs.ViewName))
            {
                return;
            }

            var currentView = ResourceHelper.GetEnglishTranslation(eventArgs.ViewName, ExamineStrings.ResourceManager) ?? eventArgs.ViewName;

            var dataActivity =
                _activityFactory.CreateActivity(
                    "Views",
                    "Navigation View Changed",
                    currentView);

            var statistics = GetStatisticsWithLicenseMetadata();
            statistics[TelemetryDimension.CaseType.ToString()] = _caseType;
            // The log records the untranslated view name, while the activity carries the English
            // translation.
            Logger.Info("Navigation view Changed.  New view:" + eventArgs.ViewName);

            _uiUpdater.Run(() =>
            {
                _analyticsManager.ReportActivity(dataActivity, statistics);
            }, e =>
            {
                Logger.Debug("Unable to send view context changed analytics data", e);
            });
        }

        /// <summary>
        /// Handler for the Export Finished event from the Data Provider (EventBus)
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="eventArgs">The event data containing the export information.</param>
        /// <param name="cancellationtoken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        private void ExportFinishedEvent(
            object sender,
            ExportFinishedEventArgs eventArgs,
            ICancellationToken cancellationtoken,
            IMessageToken token)
        {
            var exportType = $"Export to {eventArgs.ExportType}";
            string exportText;

            switch (eventArgs.ExportStatus)
            {
                case Controls.Wpf.ProgressReport.ProgressStatus.Completed:
                    // A completed export that reported any problems is labelled separately from a
                    // clean success. The problem count is also sent as its own statistic below.
                    exportText = eventArgs.ProblemCount > 0 ? "Export completed with exceptions" : "Export successful";
                    break;

                case Controls.Wpf.ProgressReport.ProgressStatus.Failed:
                    exportText = "Export failed";
                    break;

                case Controls.Wpf.ProgressReport.ProgressStatus.Cancelled:
                    exportText = "Export cancelled";
                    break;

                default:
                    // Any status not listed above is still reported, using its enum name, rather
                    // than being dropped.
                    exportText = $"Export status {eventArgs.ExportStatus}";
                    break;
            }

            var dataActivity =
                _activityFactory.CreateActivity(
                    "Export",
                    exportText,
                    exportType);

            var statistics = GetStatisticsWithLicenseMetadata();
            // The selection type is stored as a dimension next to the numeric statistics, so
            // exports can be grouped by their source.
            statistics[TelemetryDimension.ExportSource.ToString()] = eventArgs.ExportSelectionType;
            // Like the load durations, the export duration is truncated to whole seconds. An
            // export of 59.9 s is reported as 59.
            statistics["ExportDuration"] = (long)eventArgs.ExportDuration.TotalSeconds;
            statistics["HitCount"] = eventArgs.HitCount;
            statistics["ProblemCount"] = eventArgs.ProblemCount;

            Logger.Info(
                $"Export finished.  Status:{eventArgs.ExportStatus}  Type:{eventArgs.ExportType}  Hits:{eventArgs.HitCount} Duration:{eventArgs.ExportDuration.TotalSeconds}s");

            _uiUpdater.Run(() =>
            {
                _analyticsManager.ReportActivity(dataActivity, statistics);
            }, e =>
            {
                Logger.Debug("Unable to send export analytics data", e);
            });
        }

        /// <summary>
        /// Handler for the Artifact Hits Filtered event from the Data Provider (EventBus).
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="eventArgs">The arguments.</param>
        /// <param name="cancellationtoken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        private void ArtifactHitsFilteredEvent(
            object sender,
            ArtifactHitFilterTelemetryEventArgs eventArgs,
            ICancellationToken cancellationtoken,
            IMessageToken token)
        {
            var filter = eventArgs.HitDataContext.Filter;
            var filterType = filter.GetType();
            // The filter's type name is the default label and is used whenever no converter is
            // registered for the runtime type.
            var filterText = filterType.Name;

            // Converters are looked up by the exact runtime type, so a subclass of a registered
            // filter type falls back to the type name. A failed conversion may overwrite the label
            // through its out parameter, which is why the name is restored.
            if (_converters.TryGetValue(filterType, out var converter))
            {
                // Try to replace the type name with the converted values
                if (!converter.TryConvertToTelemetryString(filter, out filterText))
                {
                    // If we failed to convert, switch back to the Type Name
                    filterText = filterType.Name;
                }
            }

            var filterCase = $"Filter by {filterText}";

            // An empty filter replaces any converted label with "Filters cleared", so clearing all
            // filters is recorded as a single value.
            if (!eventArgs.HitDataContext.Filter.Any())
            {
                filterCase = "Filters cleared";
            }

            var dataActivity =
                _activityFactory.CreateActivity(
                    "Case",
                    "Artifact Filter",
                    filterCase);

            var statistics = GetStatisticsWithLicenseMetadata();
            statistics["DataLoadDuration"] = (long)eventArgs.FetchDuration.TotalSeconds;
            statistics["HitCount"] = eventArgs.HitCount;
            statistics[TelemetryDimension.CaseType.ToString()] = _caseType;
            Logger.Info($"Artifact filter applied. Filter:{filterCase}  Hits:{eventArgs.HitCount}  Duration:{eventArgs.FetchDuration.TotalSeconds}s");

            _uiUpdater.Run(() =>
            {
                _analyticsManager.ReportActivity(dataActivity, statistics);
            }, e =>
            {
                Logger.Debug("Unable to send artifact hit filter analytics data", e);
            });
        }

        /// <summary>
        /// Handler for the Default View event.
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="eventArgs">The event args containing the default view.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        /// <exception cref="ObjectDisposedException">The instance has been disposed.</exception>
        /// <exception cref="ArgumentNullException">One or more required arguments are null.</exception>
        private void DefaultViewEvent(
            object sender,
            DefaultViewTelemetryEventArgs eventArgs,
            ICancellationToken cancellationToken,
            IMessageToken token)
        {
            var defaultView = eventArgs.DefaultView.ToString();

            var activity = _activityFactory.CreateActivity(
                "Setting",
                "Default View",
                defaultView);

            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(() =>
            {
                _analyticsManager.ReportActivity(activity, statistics);
            }, e =>
            {
                // This failure message matches the one used by the view-context handler, so log
                // lines from the two handlers look identical.
                Logger.Debug("Unable to send view context changed analytics data", e);
            });
        }

        /// <summary>
        /// Handler for the Home Button event.
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="eventArgs">The event args containing the active view.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        /// <exception cref="ObjectDisposedException">The instance has been disposed.</exception>
        /// <exception cref="ArgumentNullException">One or more required arguments are null.</exception>
        private void HomeButtonEvent(
            object sender,
            HomeButtonPressedTelemetryEventArgs eventArgs,
            ICancellationToken cancellationToken,
            IMessageToken token)
        {
            var viewName = eventArgs.ActiveViewName;

            var activity = _activityFactory.CreateActivity(
                "Views",
                "Home Button",
                viewName);

            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(() =>
            {
                _analyticsManager.ReportActivity(activity, statistics);
            }, e =>
            {
                Logger.Debug("Unable to send home button pressed analytics data", e);
            });
        }

        /// <summary>
        /// Handler for the Case Refresh event.
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="eventArgs">The event args containing the button pressed.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        /// <exception cref="ObjectDisposedException">The instance has been disposed.</exception>
        /// <exception cref="ArgumentNullException">One or more required arguments are null.</exception>
        private void CaseRefreshEvent(
            object sender,
            CaseRefreshButtonPressedTelemetryEventArgs eventArgs,
            ICancellationToken cancellationToken,
            IMessageToken token)
        {
            var activity = _activityFactory.CreateActivity(
                "CaseRefresh",
                "Case Refresh Button",
                "Case Refreshed");

            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(() =>
            {
                _analyticsManager.ReportActivity(activity, statistics);
            }, e =>
            {
                Logger.Debug("Unable to send case refresh button pressed analytics data", e);
            });
        }

        /// <summary>
        /// Handler for Mark Case Complete event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="eventArgs">The arguments.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        private void OnMarkCaseComplete(object sender,
            MarkCaseCompleteTelemetryEventArgs eventArgs,
            ICancellationToken cancellationToken,
            IMessageToken token)
        {
            // The portable-case flag is folded into the category string instead of being sent as a
            // statistic. The same category name therefore splits into two values, one with the
            // prefix "IsPortableCase" and one with "IsNotPortableCase".
            var isPortableCase = _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase";

            var activity = _activityFactory.CreateActivity(
                $"{isPortableCase}, PostProcessing",
                "Mark Case Complete Confirmation",
                "Marked Case Complete");

            var statistics = GetStatisticsWithLicenseMetadata();
            statistics[TelemetryDimension.CaseType.ToString()] = _caseType;

            _uiUpdater.Run(
                () => { _analyticsManager.ReportActivity(activity, statistics); },
                e => { Logger.Debug("Unable to send marked case complete pressed analytics data", e); });
        }

        /// <summary>
        /// Handler for Open Picture Preview event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="eventArgs">The arguments.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        private void OnPicturePreview(object sender,
            PicturePreviewTelemetryEventArgs eventArgs,
            ICancellationToken cancellationToken,
            IMessageToken token)
        {
            var activity = _activityFactory.CreateActivity(
                "PicturePreview",
                "Picture preview",
                "Open picture preview");

            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(
                () => { _analyticsManager.ReportActivity(activity, statistics); },
                e => { Logger.Debug("Unable to send picture preview analytics data", e); });
        }

        /// <summary>
        /// Handler for Open Media Preview event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="eventArgs">The arguments.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        private void OnMediaPreview(object sender,
            MediaPreviewTelemetryEventArgs eventArgs,
            ICancellationToken cancellationToken,
            IMessageToken token)
        {
            var activity = _activityFactory.CreateActivity(
                "MediaPreview",
                "Media preview",
                "Open media preview");

            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(
                () => { _analyticsManager.ReportActivity(activity, statistics); },
                e => { Logger.Debug("Unable to send media preview analytics data", e); });
        }

        /// <summary>
        /// Handler for the Translation.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="eventArgs">The event data containing the translation information.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        private void OnTranslationTelemetryEvent(object sender,
            TranslationTelemetryEventArgs eventArgs,
            ICancellationToken cancellationToken,
            IMessageToken token)
        {
            // A translation is reported as four separate activities that share one statistics
            // dictionary. Each property can then be counted on its own, and a single translation
            // adds four records.
            var translationString = "Translation";
            var languageFromActivity = _activityFactory.CreateActivity(translationString, "LanguageFrom", eventArgs.LanguageFrom);
            var languageToActivity = _activityFactory.CreateActivity(translationString, "LanguageTo", eventArgs.LanguageTo);
            var isAutodetectActivity = _activityFactory.CreateActivity(translationString, "Autodetect", eventArgs.IsAutodetect.ToString());
            var singleStringActivity = _activityFactory.CreateActivity(translationString, "SingleString", eventArgs.IsSingleString.ToString());
            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(() =>
            {
                // All four reports run in one UI-thread action. If one throws, the remaining
                // reports in that action are not sent, and a single debug message is logged.
                _analyticsManager.ReportActivity(languageFromActivity, statistics);
                _analyticsManager.ReportActivity(languageToActivity, statistics);
                _analyticsManager.ReportActivity(isAutodetectActivity, statistics);
                _analyticsManager.ReportActivity(singleStringActivity, statistics);
            }, e =>
            {
                Logger.Debug("Unable to send translation data", e);
            });
        }

        /// <summary>
        /// Handler for Remove Evidence event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="eventArgs">The arguments.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        private void OnRemoveEvidence(
            object sender,
            RemoveEvidenceTelemetryEventArgs eventArgs,
            ICancellationToken cancellationToken,
            IMessageToken token)
        {
            var activity = _activityFactory.CreateActivity(
                "RemoveEvidence",
                "Remove evidence",
                "Evidence removed");

            var statistics = GetStatisticsWithLicenseMetadata();

            _uiUpdater.Run(
                () => { _analyticsManager.ReportActivity(activity, statistics); },
                e => { Logger.Debug("Unable to send remove evidence analytics data", e); });
        }

        /// <summary>
        /// Handler for Navigated To Artifact event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="eventArgs">The event args.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        private void NavigatedToArtifact(
            object sender,
            NavigatedToArtifactTelemetryEventArgs eventArgs,
            ICancellationToken cancellationToken,
            IMessageToken token)
        {
            var dimensionString = eventArgs.IsGroup ? "Selected Artifact Group" : "Selected Single Artifact";
            var portableCaseString = _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase";
            var activity = _activityFactory.CreateActivity(
                $"{portableCaseString}, SelectedArtifact",
                dimensionString,
                eventArgs.ArtifactName);

            var statistics = GetStatisticsWithLicenseMetadata();
            statistics[TelemetryDimension.CaseType.ToString()] = _caseType;

            _uiUpdater.Run(
                () => { _analyticsManager.ReportActivity(activity, statistics); },
                e => { Logger.Debug("Unable to send navigated to artifact pressed analytics data", e); });
        }

        /// <summary>
        /// Handler for Filter Bar Filter Applied event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="eventArgs">The arguments.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        private void FilterBarFilterApplied(
            object sender,
            FilterBarFilterUsedTelemetryEventArgs eventArgs,
            ICancellationToken cancellationToken,
            IMessageToken token)
        {
            var portableCaseString = _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase";
            var activity = _activityFactory.CreateActivity(
                $"{portableCaseString}, Filters",
                "Applied FilterBar Filter",
                eventArgs.FilterName);

            var statistics = GetStatisticsWithLicenseMetadata();
            statistics[TelemetryDimension.CaseType.ToString()] = _caseType;

            _uiUpdater.Run(
                () => { _analyticsManager.ReportActivity(activity, statistics); },
                e => { Logger.Debug("Unable to send filter bar filter applied analytics data", e); });
        }

        /// <summary>
        /// Handler for Column Filter Applied event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="eventArgs">The arguments.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        private void ColumnFilterAppliedEvent(
            object sender,
            ColumnFilterAppliedTelemetryEventArgs eventArgs,
            ICancellationToken cancellationToken,
            IMessageToken token)
        {
            var portableCaseString = _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase";
            var activity = _activityFactory.CreateActivity(
                $"{portableCaseString}, Filters",
                $"Applied Column Filter in {eventArgs.ExplorerName}",
                $"{eventArgs.FilterNames} on {eventArgs.ArtifactType}");

            var statistics = GetStatisticsWithLicenseMetadata();
            statistics[TelemetryDimension.CaseType.ToString()] = _caseType;

            _uiUpdater.Run(
                () => { _analyticsManager.ReportActivity(activity, statistics); },
                e => { Logger.Debug("Unable to send column filter applied analytics data", e); });
        }

        /// <summary>
        /// Handler for Column Sort Applied event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="eventArgs">The arguments.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        private void ColumnSortAppliedEvent(
            object sender,
            ColumnSortAppliedTelemetryEventArgs eventArgs,
            ICancellationToken cancellationToken,
            IMessageToken token)
        {
            var portableCaseString = _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase";
            var activity = _activityFactory.CreateActivity(
                $"{portableCaseString}, Sorts",
                $"Applied Column Sort in {eventArgs.ExplorerName}",
                $"{eventArgs.SortNames} on {eventArgs.ArtifactName}");

            var statistics = GetStatisticsWithLicenseMetadata();
            statistics[TelemetryDimension.CaseType.ToString()] = _caseType;

            _uiUpdater.Run(
                () => { _analyticsManager.ReportActivity(activity, statistics); },
                e => { Logger.Debug("Unable to send column sort applied analytics data", e); });
        }

        /// <summary>
        /// Handler for Keyword Search Applied event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="eventArgs">The arguments.</param>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="token">An event token.</param>
        private void KeywordSearchAppliedEvent(
            object sender,
            KeywordSearchAppliedTelemetryEventArgs eventArgs,
            ICancellationToken cancellationToken,
            IMessageToken token)
        {
            var portableCaseString = _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase";
            var activity = _activityFactory.CreateActivity(
                $"{portableCaseString}, Filters",
                "Applied Keyword Search",
                eventArgs.SearchType);

            var statistics = GetStatisticsWithLicenseMetadata();
            statistics[TelemetryDimension.CaseType.ToString()] = _caseType;

            _uiUpdater.Run(
                () => { _analyticsManager.ReportActivity(activity, statistics); },
                e => { Logger.Debug("Unable to send keyword search applied analytics data", e); });
        }
    }
}
