/*
 * Turns evidence, artifact, viewer, post-processing, machine and dashboard telemetry messages into
 * analytics activities and passes them to the analytics manager. Each handler takes a sender, its
 * own typed event args, a cancellation token and a message token, and builds its activity or
 * activities through the activity factory. Most categories start with "IsPortableCase" or
 * "IsNotPortableCase", read from the portable case tracker at the moment the message is handled.
 * Most statistics come from GetStatisticsWithLicenseMetadata, and some handlers also add the case
 * type. Each report goes to the UI updater's Run, together with a callback that logs the exception
 * it receives at debug level.
 */
namespace Zaldaro.IEF.Examine.Telemetry
{
	using System;
	using System.IO;
	using System.Linq;
	using Zaldaro.Analysis.DataProviders;
	using Zaldaro.Analysis.DataProviders.CaseData;
	using Zaldaro.Analysis.DataProviders.PostProcessing.EventArgs;
	using Zaldaro.Analytics;
	using Zaldaro.Analytics.Activities;
	using Zaldaro.Analytics.Statistics;
	using Zaldaro.Controls.ViewModels;
	using Zaldaro.Data.Notes;
	using Zaldaro.Data.Notes.Requests;
	using Zaldaro.FullTextSearch;
	using Zaldaro.IEF.Examine.Telemetry.MachineStats;
	using Zaldaro.Jobs.PostProcessing.Keywords;
	using Zaldaro.Logging;
	using Zaldaro.Messaging;
	using Zaldaro.Messaging.Events;
	using Zaldaro.ViewModels.InteractionEventArgs.Telemetry;
	using Microsoft.VisualBasic.CompilerServices;
	using EventHandlerRunner = Zaldaro.Messaging.EventHandlerRunner;

	public sealed partial class TelemetryCapture : ITelemetryCapture, IMessageBusClient, IDisposable
	{
		/// <summary>
		/// One of the few handlers with a fixed category and no portable-case prefix. It starts
		/// from an empty Statistics instead of the license metadata, so the report carries only the
		/// activity and the error message as its label.
		/// </summary>
		private void IndexCorruptedTelemetryEvent(object sender, IndexCorruptedTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity("ArtifactKeywordSearch", "Index was marked as corrupt", eventArgs.ErrorMessage);
			var statistics = new Statistics();
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send index corrupted analytics data", e));
		}

		/// <summary>
		/// The label joins the document type and the language, so DocType "Guide" with Language
		/// "en" becomes "Guide in en". The category reads "IsPortableCase, Help" or
		/// "IsNotPortableCase, Help".
		/// </summary>
		private void OpenDocumentationEvent(object sender, OpenDocumentationTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(string.Format("{0}, Help", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Opened Documentation", eventArgs.DocType + " in " + eventArgs.Language);
			var statistics = GetStatisticsWithLicenseMetadata();
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send open documentation analytics data", e));
		}

		/// <summary>
		/// Action and label are the same fixed text, so these reports differ only in their category
		/// prefix and statistics.
		/// </summary>
		private void SourceLinkEvent(object sender, SourceLinkPressedTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(string.Format("{0}, SourceLink", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Source Link", "Source Link");
			var statistics = GetStatisticsWithLicenseMetadata();
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send source link analytics data", e));
		}

		/// <summary>
		/// Uses the same "SourceLink" category suffix as SourceLinkEvent. Reports from the two
		/// handlers can only be told apart by the action, "View Related Artifacts" or "Source
		/// Link".
		/// </summary>
		private void ViewRelatedArtifactsEvent(object sender, ViewSourceArtifactTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(string.Format("{0}, SourceLink", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "View Related Artifacts", "View Related Artifacts");
			var statistics = GetStatisticsWithLicenseMetadata();
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send view related artifacts analytics data", e));
		}

		/// <summary>
		/// Uses fixed action and label texts under the FileSystem category, and nothing is read
		/// from the event args.
		/// </summary>
		private void SwitchToRecursiveViewEvent(object sender, SwitchToRecursiveViewTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(string.Format("{0}, FileSystem", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Recursive View", "Switched to Recursive View");
			var statistics = GetStatisticsWithLicenseMetadata();
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send switch to recursive view analytics data", e));
		}

		/// <summary>
		/// Shares the "Save" category suffix with SaveFileAndFolderEvent. Here the label is fixed,
		/// whereas that handler takes its label from the export type.
		/// </summary>
		private void SaveFileAsArtifactEvent(object sender, SaveFileAsArtifactTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(string.Format("{0}, Save", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Save As Artifact", "Save File As Artifact");
			var statistics = GetStatisticsWithLicenseMetadata();
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send save file as artifact analytics data", e));
		}

		/// <summary>
		/// Like the other Cloud Insights handler, it uses the fixed "CloudInsights" category with
		/// no portable-case prefix.
		/// </summary>
		private void OnSelectCidDashboardEvent(object sender, GoToCidDashboardTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity("CloudInsights", "Switched to CID Page", "Navigated to Cloud Insights Dashboard");
			var statistics = GetStatisticsWithLicenseMetadata();
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send switch to CID page analytics data", e));
		}

		/// <summary>
		/// Builds the label from the platform, adding the data source only when there is one.
		/// Platform "P" with DataSource "D" gives "P - D", and with an empty or null DataSource it
		/// gives just "P".
		/// </summary>
		private void OnAcquireCloudAccountEvent(object sender, AcquireCloudAccountTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var sentence = eventArgs.Platform;
			if (!string.IsNullOrEmpty(eventArgs.DataSource))
				sentence += " - " + eventArgs.DataSource;
			var activity = _activityFactory.CreateActivity("CloudInsights", "Acquire Data Source from CID", sentence);
			var statistics = GetStatisticsWithLicenseMetadata();
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send acquire cloud account analytics data", e));
		}

		/// <summary>
		/// The label is the event's ExportType as given, so each export type becomes its own label
		/// value under the "Save File And Folder" action.
		/// </summary>
		private void SaveFileAndFolderEvent(object sender, SaveFileAndFolderTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(string.Format("{0}, Save", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Save File And Folder", eventArgs.ExportType);
			var statistics = GetStatisticsWithLicenseMetadata();
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send save file and folder analytics data", e));
		}

		/// <summary>
		/// Also records the case type, set under the key named by the TelemetryDimension.CaseType
		/// enum member, on top of the license metadata.
		/// </summary>
		private void AddCommentEvent(object sender, AddCommentTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			// The label is the explorer name from the event args, so comments are grouped by the
			// explorer they were added in.
			var activity = _activityFactory.CreateActivity(string.Format("{0}, ProfilesTagsComments", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Add Comment", eventArgs.ExplorerName);
			var statistics = GetStatisticsWithLicenseMetadata();
			statistics[TelemetryDimension.CaseType.ToString()] = _caseType;
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send add comment analytics data", e));
		}

		/// <summary>
		/// The label is whatever action text the event carries, and the case type is added to the
		/// statistics as for comments.
		/// </summary>
		private void ProfileActionEvent(object sender, ProfileActionTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(string.Format("{0}, ProfilesTagsComments", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Profiles", eventArgs.Action);
			var statistics = GetStatisticsWithLicenseMetadata();
			statistics[TelemetryDimension.CaseType.ToString()] = _caseType;
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send profile analytics data", e));
		}

		/// <summary>
		/// The interaction text from the event is the label under the "Hex and Text" action, and no
		/// case type is added.
		/// </summary>
		private void HexTextInteractionEvent(object sender, HexTextInteractionTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(string.Format("{0}, HexText", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Hex and Text", eventArgs.Interaction);
			var statistics = GetStatisticsWithLicenseMetadata();
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send hex text interaction analytics data", e));
		}

		/// <summary>
		/// Shares the "PostProcessing" category and "Post Processing" action with
		/// AddNewEvidenceEvent and CloudEvidencePostProcessEvent. Only the fixed label, "Project
		/// Vic", tells these reports apart.
		/// </summary>
		private void ProjectVicPostProcessEvent(object sender, ProjectVicPostProcessTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(string.Format("{0}, PostProcessing", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Post Processing", "Project Vic");
			var statistics = GetStatisticsWithLicenseMetadata();
			statistics[TelemetryDimension.CaseType.ToString()] = _caseType;
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send project vic post processing analytics data", e));
		}

		/// <summary>
		/// Same category and action as the Project Vic handler, with the label "Add New Evidence",
		/// plus the case type.
		/// </summary>
		private void AddNewEvidenceEvent(object sender, AddNewEvidenceTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(string.Format("{0}, PostProcessing", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Post Processing", "Add New Evidence");
			var statistics = GetStatisticsWithLicenseMetadata();
			statistics[TelemetryDimension.CaseType.ToString()] = _caseType;
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send project vic post processing analytics data", e));
		}

		/// <summary>
		/// Reports seven separate activities from one machine stats message, one per attribute, all
		/// under a single "&lt;prefix&gt;, Machine" category.
		/// </summary>
		private void MachineStatsEvent(object sender, MachineStatsTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var portableCaseString = string.Format("{0}, Machine", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase");
			// The RAM value is formatted into the label, so an amount of 16 gives "Ram: 16".
			var ramActivity = _activityFactory.CreateActivity(portableCaseString, "RAM", string.Format("Ram: {0}", eventArgs.AmountOfRam));
			// The manufacturer falls back to "Unknown" only when it is null or empty, so a
			// manufacturer of only spaces is sent as it is.
			var manufacturerActivity = _activityFactory.CreateActivity(portableCaseString, "Manufacturer", !string.IsNullOrEmpty(eventArgs.ComputerManufacturer) ? eventArgs.ComputerManufacturer : "Unknown");
			// The model check uses IsNullOrWhiteSpace, so a whitespace-only model is sent as
			// "Unknown", unlike the manufacturer.
			var modelActivity = _activityFactory.CreateActivity(portableCaseString, "Model", !string.IsNullOrWhiteSpace(eventArgs.ComputerModel) ? eventArgs.ComputerModel : "Unknown");
			// Aggregate without a seed would throw InvalidOperationException when no non-empty
			// processor names remain (WMI finds none off Windows), so an empty or all-blank
			// Processors list is reported as "Unknown". Names are joined with no separator, so "A"
			// and "B" become "AB".
			var processorActivity = _activityFactory.CreateActivity(portableCaseString, "Processor", eventArgs.Processors.Where(processor => !string.IsNullOrEmpty(processor)).DefaultIfEmpty("Unknown").Aggregate((current, processor) => current + processor));
			// The processor count is turned into a string with ToString, so 8 is reported as the
			// label "8".
			var numProcessorActivity = _activityFactory.CreateActivity(portableCaseString, "Number of Processors", eventArgs.NumOfProcessors.ToString());
			// Unlike the processor list, the first non-empty card is used as the seed and gets no
			// "Video Card: " prefix or trailing separator. Only later cards are wrapped, so
			// "X","Y" gives "XVideo Card: Y, ". An empty filtered list gives "Unknown" here too.
			var videoCardActivity = _activityFactory.CreateActivity(portableCaseString, "Video Cards", eventArgs.VideoCards.Where(videoCard => !string.IsNullOrEmpty(videoCard)).DefaultIfEmpty("Unknown").Aggregate((current, videoCard) => current + ("Video Card: " + videoCard + ", ")));
			// The OS version is passed through as it is, with no "Unknown" fallback, unlike the
			// other machine attributes.
			var osActivity = _activityFactory.CreateActivity(portableCaseString, "OS", eventArgs.OsVersion);
			// One statistics instance is built once and shared by all seven reports below.
			var statistics = GetStatisticsWithLicenseMetadata();

			// All seven reports run inside one action. If one of them throws, the reports after it
			// in this block are not reached.
			_uiUpdater.Run(() =>
			{
				_analyticsManager.ReportActivity(ramActivity, statistics);
				_analyticsManager.ReportActivity(manufacturerActivity, statistics);
				_analyticsManager.ReportActivity(modelActivity, statistics);
				_analyticsManager.ReportActivity(processorActivity, statistics);
				_analyticsManager.ReportActivity(numProcessorActivity, statistics);
				_analyticsManager.ReportActivity(videoCardActivity, statistics);
				_analyticsManager.ReportActivity(osActivity, statistics);
			}, e => Logger.Debug("Unable to send machine stats analytics data", e));
		}

		/// <summary>
		/// The drive type string from the event is the label, and the case type is added because
		/// drive type is tracked per case.
		/// </summary>
		private void CaseDriveTypeEvent(object sender, CaseDriveTypeTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(string.Format("{0}, DriveInfo", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Case Drive Type", eventArgs.DriveType);
			var statistics = GetStatisticsWithLicenseMetadata();
			statistics[TelemetryDimension.CaseType.ToString()] = _caseType;
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send case drive type analytics data", e));
		}

		/// <summary>
		/// Third handler under "Post Processing", this one labelled "Cloud Evidence Via Tokens",
		/// with the case type added.
		/// </summary>
		private void CloudEvidencePostProcessEvent(object sender, CloudEvidencePostProcessingTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(string.Format("{0}, PostProcessing", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Cloud Evidence", "Cloud Evidence Via Tokens");
			var statistics = GetStatisticsWithLicenseMetadata();
			statistics[TelemetryDimension.CaseType.ToString()] = _caseType;
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send cloud post processing analytics data", e));
		}

		/// <summary>
		/// The label is the hit's file extension, or a fixed text for carved hits and for names
		/// that have no extension.
		/// </summary>
		private void FileTypeEvent(object sender, FileTypeTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			string extension;

			string fileExtension = Zaldaro.Utilities.Helpers.PathHelper.GetExtension(eventArgs.Name);

			// The check is a case-sensitive substring match on ArtifactType, so any artifact type
			// containing "Carved" is reported as "Carved" whatever its name's extension. An empty
			// extension becomes "No Extension", while a null extension is passed on as null.
			if (!eventArgs.ArtifactType.Contains("Carved"))
				extension = fileExtension != null && fileExtension.Equals(string.Empty) ? "No Extension" : fileExtension;
			else
				extension = "Carved";
			var activity = _activityFactory.CreateActivity(string.Format("{0}, Hits", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Hit File Type", extension);
			var statistics = GetStatisticsWithLicenseMetadata();
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send file type analytics data", e));
		}

		/// <summary>
		/// The viewer type from the event is the label, so each kind of internal viewer is counted
		/// separately.
		/// </summary>
		private void InternalViewerUsedEvent(object sender, InternalViewerTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(string.Format("{0}, Viewer", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Viewer Used", eventArgs.ViewerType);
			var statistics = GetStatisticsWithLicenseMetadata();
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send internal viewer analytics data", e));
		}

		/// <summary>
		/// Uses fixed action and label texts, with the case type added, and reads nothing from the
		/// event args.
		/// </summary>
		private void ImportKeywordListEvent(object sender, ImportKeywordListTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(string.Format("{0}, Import", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Import Keyword List", "Imported Keyword List");
			var statistics = GetStatisticsWithLicenseMetadata();
			statistics[TelemetryDimension.CaseType.ToString()] = _caseType;
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send import keyword list analytics data", e));
		}

		/// <summary>
		/// Reports one activity per measure under the fixed "KeywordPostProcessingSearch" category,
		/// with no portable-case prefix. An empty Measures collection reports nothing.
		/// </summary>
		private void KeywordPostProcessingSearchEvent(object sender, KeywordPostProcessingStartedTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			foreach (TelemetryMeasure measure in eventArgs.Measures)
			{
				// Statistics are fetched inside the loop, so a "Count" set for one measure does
				// not carry over into the next measure's report.
				var statistics = GetStatisticsWithLicenseMetadata();
				// The measure supplies the action and label, so each measure is reported under its
				// own Category and Label.
				var activity = _activityFactory.CreateActivity("KeywordPostProcessingSearch", measure.Category, measure.Label);
				// Count measures store their value under "Count" and duration measures under
				// "Duration". A measure of any other format is reported with the license metadata
				// only.
				if (measure.MetricFormat == TelemetryMeasure.MetricType.Count)
				{
					statistics["Count"] = measure.GetValue();
				}

				else if (measure.MetricFormat == TelemetryMeasure.MetricType.Duration)
				{
					statistics["Duration"] = measure.GetValue();
				}

				// The activity and statistics are declared inside the loop body, so each queued
				// action captures its own pair and not the last iteration's.
				_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send KPP search analytics data", e));
			}
		}

		/// <summary>
		/// The label is the location where the date and time filter was applied, and the case type
		/// is added.
		/// </summary>
		private void DateTimeFilterEvent(object sender, DateTimeFilterAppliedTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(string.Format("{0}, Filters", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Date Time Filter", eventArgs.Location);
			var statistics = GetStatisticsWithLicenseMetadata();
			statistics[TelemetryDimension.CaseType.ToString()] = _caseType;
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send date time filter analytics data", e));
		}

		private void SwitchedToConnectionsEvent(object sender, SwitchedToConnectionsTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			// The hit set type is added only when it is present, so Location "Artifacts" with
			// HitSetType "Keyword" gives "Artifacts from HitSetType Keyword", and with no
			// HitSetType it gives just "Artifacts".
			var stepContent = string.IsNullOrEmpty(eventArgs.HitSetType) ? eventArgs.Location : eventArgs.Location + " from HitSetType " + eventArgs.HitSetType;
			var activity = _activityFactory.CreateActivity(string.Format("{0}, Connections", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Connections View", stepContent);
			var statistics = GetStatisticsWithLicenseMetadata();
			statistics[TelemetryDimension.CaseType.ToString()] = _caseType;
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send switched to connections analytics data", e));
		}

		private void ConnectionsGraphActionEvent(object sender, ConnectionsGraphActionTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			// Shares the "Connections" category with SwitchedToConnectionsEvent. The action
			// separates graph actions from view switches, and the graph action text is the label.
			var activity = _activityFactory.CreateActivity(string.Format("{0}, Connections", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Connections Graph Action", eventArgs.Action);
			var statistics = GetStatisticsWithLicenseMetadata();
			statistics[TelemetryDimension.CaseType.ToString()] = _caseType;
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send connections graph action analytics data", e));
		}

		private void AddCaseInfoEvent(object sender, CaseInformationAddedTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			// The label is the case information field that was filled in, grouped under the
			// Dashboard category with widget closures.
			var activity = _activityFactory.CreateActivity(string.Format("{0}, Dashboard", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Add Case Info", eventArgs.Field);
			var statistics = GetStatisticsWithLicenseMetadata();
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send add case info analytics data", e));
		}

		private void PortableCaseActionEvent(object sender, PortableCaseActionTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			// The action text from the event is the label. Unlike most case-related handlers, no
			// case type is added.
			var activity = _activityFactory.CreateActivity(string.Format("{0}, PortableCase", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Portable Case Action", eventArgs.Action);
			var statistics = GetStatisticsWithLicenseMetadata();
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send portable case info analytics data", e));
		}

		private void WidgetClosedEvent(object sender, WidgetClosedTelemetryEventArgs eventArgs, Zaldaro.Threading.Tasks.ICancellationToken cancellationToken, IMessageToken token)
		{
			// The closed widget's name is the label under "Widget Closed", in the same Dashboard
			// category as added case info.
			var activity = _activityFactory.CreateActivity(string.Format("{0}, Dashboard", _portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase"), "Widget Closed", eventArgs.Widget);
			var statistics = GetStatisticsWithLicenseMetadata();
			_uiUpdater.Run(() => _analyticsManager.ReportActivity(activity, statistics), e => Logger.Debug("Unable to send widget closed analytics data", e));
		}
	}
}
