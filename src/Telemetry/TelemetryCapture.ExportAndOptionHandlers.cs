/*
 * Turns UI and option-change messages into analytics activities. Each handler builds an activity
 * from a category, an action and a detail string, then fetches statistics through
 * GetStatisticsWithLicenseMetadata and adds any dimensions of its own. It then passes the report
 * to _uiUpdater.Run, with a second lambda that logs any failure at debug level. Most categories
 * start with the portable-case state, read when the message arrives, so the same action is split
 * by that state. Option-change handlers translate resource names to English before reporting, and
 * the model-selection handler turns one message into an aggregate report plus one report per model
 * label.
 */
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Analysis.DataProviders.MediaCategories;
using Zaldaro.Analytics;
using Zaldaro.Analytics.Activities;
using Zaldaro.Analytics.Statistics;
using Zaldaro.ApplicationSettings;
using Zaldaro.Artifacts.Api.Metadata;
using Zaldaro.Axiom.Common.Updates;
using Zaldaro.Contracts;
using Zaldaro.Jobs.Da;
using Zaldaro.Localization;
using Zaldaro.Logging;
using Zaldaro.Messaging;
using Zaldaro.Messaging.Events;
using Zaldaro.Threading.Tasks;
using Zaldaro.Utilities.Resources;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry.Exporting;
using Zaldaro.ViewModels.TwoWay;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;

namespace Zaldaro.IEF.Examine.Telemetry
{
	/// <summary>
	///     Records UI related analytics data
	/// </summary>
	public sealed partial class TelemetryCapture : ITelemetryCapture
	{
		/// <summary>
		/// The category puts the portable-case state ahead of the area name, for example
		/// "IsNotPortableCase, Dashboard", and the widget value becomes the detail. IsPortableCase
		/// is read again on each message.
		/// </summary>
		private void WidgetInteractionEvent(object sender, WidgetInteractionTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(
				$"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, Dashboard",
				"Widget Used",
				eventArgs.Widget);

			var statistics = GetStatisticsWithLicenseMetadata();

			// The report is not sent directly but passed to _uiUpdater.Run. Whatever failure that
			// call hands to the second lambda is logged at debug level, and nothing else is done
			// with it here.
			_uiUpdater.Run(
			() => _analyticsManager.ReportActivity(activity, statistics),
			e => Logger.Debug("Unable to send widget interaction analytics data", e));
		}

		/// <summary>
		/// The detail joins hit and attribute with a comma and a space, so hit X and attribute Y
		/// give "X, Y".
		/// </summary>
		private void ChangedEncodingEvent(object sender, EncodingChangedTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(
				$"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, Hits",
				"Changed Encoding",
				$"{eventArgs.Hit}, {eventArgs.Attribute}");

			var statistics = GetStatisticsWithLicenseMetadata();

			_uiUpdater.Run(
			() => _analyticsManager.ReportActivity(activity, statistics),
			e => Logger.Debug("Unable to send changed encoding analytics data", e));
		}

		private void OpenExternalViewerEvent(object sender, OpenExternalViewerTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
		{
			string infodata;

			// string.Equals(string) compares ordinally and is case-sensitive, and this test runs
			// first. A "database" viewer is labelled as such even when FromFileSystem is also set,
			// while "Database" with a capital falls through to the next test.
			if (eventArgs.Type.Equals("database"))
			{
				infodata = $"Database Viewer: {eventArgs.Info}";
			}
			else if (eventArgs.FromFileSystem)
			{
				infodata = $"File Extension: {eventArgs.Info}";
			}
			else
			{
				infodata = $"Artifact Type: {eventArgs.Info}";
			}

			var activity = _activityFactory.CreateActivity(
				$"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, Viewer",
				"External Viewer",
				infodata);

			var statistics = GetStatisticsWithLicenseMetadata();

			_uiUpdater.Run(
			() => _analyticsManager.ReportActivity(activity, statistics),
			e => Logger.Debug("Unable to send external viewer analytics data", e));
		}

		private void VolatilityInteractionEvent(object sender, VolatilityInteractionTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(
				$"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, Volatility",
				"Volatility Interaction",
				eventArgs.Action);

			var statistics = GetStatisticsWithLicenseMetadata();
			_uiUpdater.Run(
			() => _analyticsManager.ReportActivity(activity, statistics),
			e => Logger.Debug("Unable to send volatility analytics data", e));
		}

		private void ExportInteractionEvent(object sender, ExportInteractionTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(
				$"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, Exports",
				"Export Interaction",
				eventArgs.Action);

			var statistics = GetStatisticsWithLicenseMetadata();

			// All three optional dimensions follow one rule. Null leaves the key unset, empty or
			// whitespace-only text is recorded as "Empty", and any other text is copied unchanged.
			// So "" and "  " both report "Empty", while null adds nothing.
			if (eventArgs.MetadataCategories != null)
			{
				statistics[TelemetryDimension.MediaCategories.ToString()] = string.IsNullOrWhiteSpace(eventArgs.MetadataCategories) ? "Empty" : eventArgs.MetadataCategories;
			}

			if (eventArgs.AttachmentCategories != null)
			{
				statistics[TelemetryDimension.MediaAttachments.ToString()] = string.IsNullOrWhiteSpace(eventArgs.AttachmentCategories) ? "Empty" : eventArgs.AttachmentCategories;
			}

			if (eventArgs.CurrentList != null)
			{
				statistics[TelemetryDimension.MediaCategorizationList.ToString()] = string.IsNullOrWhiteSpace(eventArgs.CurrentList) ? "Empty" : eventArgs.CurrentList;
			}

			_uiUpdater.Run(
				() => _analyticsManager.ReportActivity(activity, statistics),
				e => Logger.Debug("Unable to send export analytics data", e));
		}

		private void ExportDetailsEvent(object sender, ExportDetailsTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(
				$"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, Exports",
				"Export Details",
				$"Export to {eventArgs.ReportType}");

			// Duplicates are removed before each group goes through _artifactGroupLookup, so
			// groups A, B, A produce two friendly names rather than three.
			var groups = eventArgs.ArtifactGroups.Distinct().Select(group => _artifactGroupLookup(group).Description.FriendlyValue).ToList();

			var statistics = GetStatisticsWithLicenseMetadata();
			// The handlers below take the case type from the _caseType field, but this one takes
			// it from the message and translates it to English against EngineStrings.
			statistics[TelemetryDimension.CaseType.ToString()] = ResourceHelper.GetEnglishTranslation(eventArgs.CaseType, EngineStrings.ResourceManager);
			statistics[TelemetryDimension.FilterState.ToString()] = eventArgs.ItemsToInclude;
			// The friendly names are joined with a bare comma, for example "Name A,Name B", and an
			// empty group list gives an empty string.
			statistics[TelemetryDimension.ItemType.ToString()] = string.Join(",", groups);
			// These two counts use literal keys, not TelemetryDimension names, so they appear
			// under exactly these strings.
			statistics["NumberItemsRequested"] = eventArgs.NumArtifacts;
			statistics["HitCount"] = eventArgs.NumHits;

			_uiUpdater.Run(
				() => _analyticsManager.ReportActivity(activity, statistics),
				e => Logger.Debug("Unable to send export details analytics data", e));
		}

		/// <summary>
		/// The JSON text from the message is used unchanged as the activity detail, and no
		/// dimensions beyond the license statistics are added.
		/// </summary>
		private void ExportJsonEvent(object sender, ExportJsonTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(
				$"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, Exports",
				"Export Json Report",
				eventArgs.Json);

			var statistics = GetStatisticsWithLicenseMetadata();

			_uiUpdater.Run(
				() => _analyticsManager.ReportActivity(activity, statistics),
				e => Logger.Debug("Unable to send export details analytics data", e));
		}

		/// <summary>
		/// Has the same shape as the export JSON handler but is filed under the Templates area, so
		/// the category alone separates the two kinds of report.
		/// </summary>
		private void TemplateJsonEvent(object sender, TemplateJsonTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(
				$"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, Templates",
				"Template Json Report",
				eventArgs.Json);

			var statistics = GetStatisticsWithLicenseMetadata();

			_uiUpdater.Run(
				() => _analyticsManager.ReportActivity(activity, statistics),
				e => Logger.Debug("Unable to send export details analytics data", e));
		}

		/// <summary>
		/// The shortcut value from the message is the detail, under a prefixed "Shortcut" category.
		/// </summary>
		private void ShortcutEvent(object sender, ShortcutUsedTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(
				$"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, Shortcut",
				"Shortcut Used",
				eventArgs.Shortcut);

			var statistics = GetStatisticsWithLicenseMetadata();
			_uiUpdater.Run(
				() => _analyticsManager.ReportActivity(activity, statistics),
				e => Logger.Debug("Unable to send shortcut analytics data", e));
		}

		/// <summary>
		/// Adds the case type from the _caseType field on top of the license statistics, so filter
		/// use can be split by case type.
		/// </summary>
		private void AccessibilityFilterEvent(object sender, AccessibilityFilterTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(
				$"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, Filters",
				"Accessibility Filter",
				eventArgs.Filter);

			var statistics = GetStatisticsWithLicenseMetadata();
			statistics[TelemetryDimension.CaseType.ToString()] = _caseType;

			_uiUpdater.Run(
				() => _analyticsManager.ReportActivity(activity, statistics),
				e => Logger.Debug("Unable to send accessibility filter analytics data", e));
		}

		/// <summary>
		/// The size is reported as given and, unlike the accessibility filter handler, without a
		/// case-type dimension.
		/// </summary>
		private void ThumbnailSizeEvent(object sender, ThumbnailViewSizeTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
		{
			var activity = _activityFactory.CreateActivity(
				$"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, Thumbnail",
				"Thumbnail Size",
				eventArgs.Size);

			var statistics = GetStatisticsWithLicenseMetadata();
			_uiUpdater.Run(
				() => _analyticsManager.ReportActivity(activity, statistics),
				e => Logger.Debug("Unable to send accessibility filter analytics data", e));
		}

		/// <summary>
		/// Each view name is translated to English through ExamineStrings. When that lookup returns
		/// null, the raw resource name is kept, so an untranslated name still appears in the "old
		/// changed to new" detail.
		/// </summary>
		private void DefaultViewChangedEvent(object sender, DefaultViewOptionChangedEventArgs eventargs, ICancellationToken cancellationtoken, IMessageToken token)
		{
			var oldResourceView = eventargs.OldViewName;
			var newResourceView = eventargs.NewViewName;
			var oldenglishView = ResourceHelper.GetEnglishTranslation(oldResourceView, ExamineStrings.ResourceManager) ?? oldResourceView;
			var newenglishView = ResourceHelper.GetEnglishTranslation(newResourceView, ExamineStrings.ResourceManager) ?? newResourceView;
			var infodata = $"{oldenglishView} changed to {newenglishView}";

			// The category is the fixed "Views" with no portable-case prefix, unlike the explorer
			// handler below.
			var activity = _activityFactory.CreateActivity(
				"Views",
				"Default View Changed",
				infodata);

			var statistics = GetStatisticsWithLicenseMetadata();

			_uiUpdater.Run(
				() => _analyticsManager.ReportActivity(activity, statistics),
				e => Logger.Debug("Unable to send view changed analytics data", e));
		}

		/// <summary>
		/// Uses the same translation and fallback as the view handler, but here the category
		/// carries the portable-case prefix.
		/// </summary>
		private void DefaultExplorerChangedEvent(object sender, DefaultExplorerOptionChangedEventArgs eventargs, ICancellationToken cancellationtoken, IMessageToken token)
		{
			var oldResourceExplorer = eventargs.OldExplorerName;
			var newResourceExplorer = eventargs.NewExplorerName;
			var oldenglishExplorer = ResourceHelper.GetEnglishTranslation(oldResourceExplorer, ExamineStrings.ResourceManager) ?? oldResourceExplorer;
			var newenglishExplorer = ResourceHelper.GetEnglishTranslation(newResourceExplorer, ExamineStrings.ResourceManager) ?? newResourceExplorer;
			var infodata = $"{oldenglishExplorer} changed to {newenglishExplorer}";

			var activity = _activityFactory.CreateActivity(
				$"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, Explorers",
				"Default Explorer Changed",
				infodata);

			var statistics = GetStatisticsWithLicenseMetadata();

			_uiUpdater.Run(
				() => _analyticsManager.ReportActivity(activity, statistics),
				e => Logger.Debug("Unable to send explorer changed analytics data", e));
		}

		/// <summary>
		/// Reuses the "Default Explorer Changed" action, so the category
		/// "RelativeDateTimeFilterExplorer" is the only thing that separates these reports from
		/// other explorer changes.
		/// </summary>
		private void DefaultRelativeDateTimeFilterExplorerOptionChanged(object sender, DefaultRelativeDateTimeFilterExplorerOptionChangedEventArgs eventargs, ICancellationToken cancellationtoken, IMessageToken token)
		{
			var oldResourceExplorer = eventargs.OldExplorerName;
			var newResourceExplorer = eventargs.NewExplorerName;
			var oldenglishExplorer = ResourceHelper.GetEnglishTranslation(oldResourceExplorer, ExamineStrings.ResourceManager) ?? oldResourceExplorer;
			var newenglishExplorer = ResourceHelper.GetEnglishTranslation(newResourceExplorer, ExamineStrings.ResourceManager) ?? newResourceExplorer;
			var infodata = $"{oldenglishExplorer} changed to {newenglishExplorer}";

			var activity = _activityFactory.CreateActivity(
				"RelativeDateTimeFilterExplorer",
				"Default Explorer Changed",
				infodata);

			var statistics = GetStatisticsWithLicenseMetadata();

			_uiUpdater.Run(
				() => _analyticsManager.ReportActivity(activity, statistics),
				e => Logger.Debug("Unable to send default relative datetime explorer changed analytics data", e));
		}


		/// <summary>
		/// Has the same action and translation steps as the handler above, and only the
		/// "CbirExplorer" category tells the two apart.
		/// </summary>
		private void DefaultCbirFilterExplorerOptionChanged(object sender, DefaultCbirFilterExplorerOptionChangedEventArgs eventargs, ICancellationToken cancellationtoken, IMessageToken token)
		{
			var oldResourceExplorer = eventargs.OldExplorerName;
			var newResourceExplorer = eventargs.NewExplorerName;
			var oldenglishExplorer = ResourceHelper.GetEnglishTranslation(oldResourceExplorer, ExamineStrings.ResourceManager) ?? oldResourceExplorer;
			var newenglishExplorer = ResourceHelper.GetEnglishTranslation(newResourceExplorer, ExamineStrings.ResourceManager) ?? newResourceExplorer;
			var infodata = $"{oldenglishExplorer} changed to {newenglishExplorer}";

			var activity = _activityFactory.CreateActivity(
				"CbirExplorer",
				"Default Explorer Changed",
				infodata);

			var statistics = GetStatisticsWithLicenseMetadata();

			_uiUpdater.Run(
				() => _analyticsManager.ReportActivity(activity, statistics),
				e => Logger.Debug("Unable to send default CBIR explorer changed analytics data", e));
		}

		/// <summary>
		/// Is driven by the startup settings arguments instead of the message bus. The two checks
		/// are independent, so a start where both the version and the locale changed sends two
		/// reports, and a start where neither changed sends none.
		/// </summary>
		private void ReportStartupActivity(ApplicationStartSettingsEventArgs eventArgs)
		{
			if (eventArgs.VersionChanged)
			{
				// The version text is read from application settings when the report is built, not
				// taken from the event arguments.
				var activity = _activityFactory.CreateActivity(
					"Setting",
					"Application version",
					_applicationSettings.Get<string>(SettingsKey.ProductVersion));

				var statistics = GetStatisticsWithLicenseMetadata();
				_uiUpdater.Run(
					() => _analyticsManager.ReportActivity(activity, statistics),
					e => Logger.Debug("Unable to send new version number", e));
			}

			if (eventArgs.SystemLocaleChanged)
			{
				// The locale is likewise read from settings at report time, as the two-letter ISO
				// culture code.
				var activity = _activityFactory.CreateActivity(
					"Setting",
					"User system locale",
					_applicationSettings.Get<string>(SettingsKey.CultureTwoLetterIsoCode));

				var statistics = GetStatisticsWithLicenseMetadata();
				_uiUpdater.Run(
					() => _analyticsManager.ReportActivity(activity, statistics),
					e => Logger.Debug("Unable to send system locale", e));
			}
		}

		private void OnTimingEvent(object sender, TimingTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
		{
			// Artifact view timings are dropped when their message names an entry in _explorers.
			// Other messages in that category, and all other categories, are reported.
			if (eventArgs.Category.Equals("Artifact Views Timing") && _explorers.Contains(eventArgs.Message))
			{
				return;
			}

			// The message becomes the action, so each timed operation is its own action within the
			// prefixed category.
			var activity = _activityFactory.CreateActivity(
				$"{(_portableCaseTracker.IsPortableCase ? "IsPortableCase" : "IsNotPortableCase")}, {eventArgs.Category}",
				eventArgs.Message,
				eventArgs.Time.HasValue ? eventArgs.Time.Value.TotalSeconds.ToString(CultureInfo.CurrentCulture) : "No Time Recorded");

			var statistics = GetStatisticsWithLicenseMetadata();
			_uiUpdater.Run(
				() => _analyticsManager.ReportActivity(activity, statistics),
				e => Logger.Debug("Unable to send timing analytics data", e));
		}
		/// <summary>
		/// The new state is reported as its ToString text. The three auto-build handlers share the
		/// action "AutoBuild" and differ only by category: "Connections", "Timeline" or
		/// "MediaExplorer".
		/// </summary>
		private void AutoBuildRelationshipsChangedEvent(object sender, AutoBuildRelationshipsChangedTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
		{
			var state = eventArgs.AutoBuildRelationships;

			var activity = _activityFactory.CreateActivity(
				"Connections",
				"AutoBuild",
				state.ToString());

			var statistics = GetStatisticsWithLicenseMetadata();
			// Each auto-build report adds the case type from _caseType, so a setting change can be
			// split by case type.
			statistics[TelemetryDimension.CaseType.ToString()] = _caseType;
			_uiUpdater.Run(
				() => _analyticsManager.ReportActivity(activity, statistics),
				e => Logger.Debug("Unable to send AutoBuild connections changed analytics data", e));
		}

		/// <summary>
		/// Builds the same report as the connections handler, filed under "Timeline".
		/// </summary>
		private void AutoBuildTimelineChangedEvent(object sender, AutoBuildTimelineChangedTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
		{
			var state = eventArgs.AutoBuildTimeline;

			var activity = _activityFactory.CreateActivity(
				"Timeline",
				"AutoBuild",
				state.ToString());

			var statistics = GetStatisticsWithLicenseMetadata();
			statistics[TelemetryDimension.CaseType.ToString()] = _caseType;
			_uiUpdater.Run(
				() => _analyticsManager.ReportActivity(activity, statistics),
				e => Logger.Debug("Unable to send AutoBuild timeline changed analytics data", e));
		}

		/// <summary>
		/// Builds the same report again, filed under "MediaExplorer".
		/// </summary>
		private void AutoBuildMediaExplorerChangedEvent(object sender, AutoBuildMediaExplorerChangedTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
		{
			var state = eventArgs.AutoBuildMediaExplorer;

			var activity = _activityFactory.CreateActivity(
				"MediaExplorer",
				"AutoBuild",
				state.ToString());

			var statistics = GetStatisticsWithLicenseMetadata();
			statistics[TelemetryDimension.CaseType.ToString()] = _caseType;
			_uiUpdater.Run(
				() => _analyticsManager.ReportActivity(activity, statistics),
				e => Logger.Debug("Unable to send AutoBuild media explorer changed analytics data", e));
		}

		/// <summary>
		/// Shares its category with the handler below. The mute state's ToString text is the
		/// detail, and the case type is added as with the auto-build handlers.
		/// </summary>
		private void OnMediaCategorizationMuteOptionChanged(object sender, MediaCategorizationMuteOptionChangedEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
		{
			var state = eventArgs.IsMuted;

			var activity = _activityFactory.CreateActivity(
				"MediaCategorizationOfficerWellness",
				"MediaCategorizationMuteOption",
				state.ToString());

			var statistics = GetStatisticsWithLicenseMetadata();
			statistics[TelemetryDimension.CaseType.ToString()] = _caseType;
			_uiUpdater.Run(
				() => _analyticsManager.ReportActivity(activity, statistics),
				e => Logger.Debug("Unable to send media categorization mute options changed analytics data", e));
		}

		/// <summary>
		/// The display option is already text, so it is reported unchanged as the detail under the
		/// shared category.
		/// </summary>
		private void OnMediaCategorizationObfuscationOptionChanged(object sender, MediaCategorizationObfuscationOptionChangedEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
		{
			var option = eventArgs.IllegalContentDisplay;

			var activity = _activityFactory.CreateActivity(
				"MediaCategorizationOfficerWellness",
				"MediaCategorizationObfuscationOption",
				option);

			var statistics = GetStatisticsWithLicenseMetadata();
			statistics[TelemetryDimension.CaseType.ToString()] = _caseType;
			_uiUpdater.Run(
				() => _analyticsManager.ReportActivity(activity, statistics),
				e => Logger.Debug("Unable to send media categorization mute options changed analytics data", e));
		}

		/// <summary>
		/// The three calls run in order: one aggregate report, then one report per model and label
		/// pair, then the GPU diagnostics. A selection with three labels in total therefore
		/// produces four model reports before the diagnostics.
		/// </summary>
		private void OnZaldaroAiModelsSelected(object sender, ZaldaroAiModelsSelectedTelemetryEventArgs eventArgs, ICancellationToken cancellationToken, IMessageToken token)
		{
			ReportAllModelsRun(eventArgs.SelectedModels);
			ReportModelRun(eventArgs.SelectedModels);
			ReportGpuDiagnostics(eventArgs.GpuDiagnostics);
		}

		private void ReportAllModelsRun(IReadOnlyDictionary<string, IEnumerable<string>> selectedModel)
		{
			// Each model becomes "model:labels", with labels joined by commas and models joined by
			// spaces. For example, m1 with a and b plus m2 with c gives "m1:a,b m2:c". A model
			// with no labels still appears, as "m1:".
			var keyValueStrings = selectedModel.Select(x => $"{x.Key}:{string.Join(",", x.Value)}");
			var modelData = string.Join(" ", keyValueStrings);

			var modelsRunActivity = _activityFactory.CreateActivity(
				"ZaldaroAI",
				"ModelsRun",
				modelData);

			var statistics = GetStatisticsWithLicenseMetadata();
			statistics[TelemetryDimension.CaseType.ToString()] = _caseType;

			_uiUpdater.Run(
				() => _analyticsManager.ReportActivity(modelsRunActivity, statistics),
				e => Logger.Debug("Unable to send Zaldaro AI models", e));
		}

		private void ReportModelRun(IReadOnlyDictionary<string, IEnumerable<string>> selectedModel)
		{
			// SelectMany flattens the dictionary into one pair per label, so the same example
			// gives "m1:a", "m1:b" and "m2:c". A model with no labels yields no pair and so no
			// report here.
			var modelsWithLabels = selectedModel.SelectMany(model => model.Value, (model, label) => new { Model = model.Key, Label = label });

			foreach (var data in modelsWithLabels)
			{
				// The activity is created inside the loop, so each lambda passed to _uiUpdater.Run
				// captures that iteration's activity and not a later one.
				var modelRunActivity = _activityFactory.CreateActivity(
					"ZaldaroAI",
					"ModelLabelRun",
					$"{data.Model}:{data.Label}");

				// The statistics come from a separate GetStatisticsWithLicenseMetadata call on
				// each iteration, and the case type is set on each of them before it is captured
				// for reporting.
				var statistics = GetStatisticsWithLicenseMetadata();
				statistics[TelemetryDimension.CaseType.ToString()] = _caseType;

				_uiUpdater.Run(
					() => _analyticsManager.ReportActivity(modelRunActivity, statistics),
					e => Logger.Debug("Unable to send Zaldaro AI model label", e));
			}
		}
	}
}
