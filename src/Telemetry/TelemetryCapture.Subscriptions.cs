/*
 * Connects TelemetryCapture to the message bus by pairing each event-argument type with one of
 * this class's handler methods through a generic Subscribe call. The data path runs from whatever
 * publishes these argument objects on _messageBus to the matching handler here, so this class
 * learns of user actions, job results and errors as bus messages, not through direct calls from
 * those parts of the program. The long list of using directives brings each of these
 * event-argument types into scope for the registrations below.
 */
using System;
using Zaldaro.Messaging;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry.QuickTips;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry.SQliteViewer;
using Zaldaro.Messaging.Events;
using Zaldaro.Analysis.DataProviders.Artifacts.ArtifactEventArgs;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.Analysis.DataProviders.Exporting;
using Zaldaro.Jobs.Da;
using Zaldaro.Analysis.DataProviders.Identifiers.EventArgs;
using Zaldaro.Analysis.DataProviders.PostProcessing.EventArgs;
using Zaldaro.IEF.Examine.Telemetry.MachineStats;
using Zaldaro.FullTextSearch;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry.Exporting;
using Zaldaro.Analysis.DataProviders.Media.Events;
using Zaldaro.Analysis.DataProviders.DataAnalytics;
using Zaldaro.Analysis.DataProviders.Artifacts.DevicePreview.Telemetry;
using Zaldaro.Analysis.DataProviders.MediaCategories;
using Zaldaro.Controls.MediaCategories.ViewModel;
using Zaldaro.Analysis.Data.DataSets.DataSetEvents;
using Zaldaro.Manager;

namespace Zaldaro.IEF.Examine.Telemetry
{
    public sealed partial class TelemetryCapture : ITelemetryCapture, IMessageBusClient, IDisposable
    {
        #region events

        /// <summary>
        /// Each Subscribe&lt;T&gt;(Handler) line compiles only if the handler method accepts an
        /// argument of type T. Changing an event-argument type's shape or namespace therefore
        /// breaks the matching line here. The method reads _messageBus and does not check it, so
        /// the field must be assigned before this runs or the first call throws
        /// NullReferenceException. The registrations do not depend on each other, so a new tracked
        /// event can be added anywhere in the list with a handler method of the matching signature.
        /// Nothing here guards against running the method twice.
        /// </summary>
        private void SubscribeToTelemetryEvents()
        {
            // These first registrations cover case loading and the views shown in the case,
            // including popouts, view changes and context changes.
            _messageBus.Subscribe<CaseLoadedTelemetryEventArgs>(CaseLoadedEvent);
            _messageBus.Subscribe<ViewPopoutTelemetryEventArgs>(ViewPopoutEvent);
            _messageBus.Subscribe<ViewChangedTelemetryEventArgs>(ViewChangedEvent);
            _messageBus.Subscribe<ViewContextChangedTelemetryEventArgs>(ViewContextChangedEvent);
            // Some registered types, such as ExportFinishedEventArgs here and
            // CultureChangedEventArgs and JobStatusReportEventArgs below, do not carry the
            // TelemetryEventArgs suffix. This capture listens to those messages alongside the
            // telemetry-specific ones, so changes to them reach telemetry as well.
            _messageBus.Subscribe<ExportFinishedEventArgs>(ExportFinishedEvent);
            _messageBus.Subscribe<ArtifactHitFilterTelemetryEventArgs>(ArtifactHitsFilteredEvent);
            _messageBus.Subscribe<DefaultViewTelemetryEventArgs>(DefaultViewEvent);
            // These four cover changes to default options: the default view, the default explorer,
            // and the default relative date-time and Cbir filters of the explorer.
            _messageBus.Subscribe<DefaultViewOptionChangedEventArgs>(DefaultViewChangedEvent);
            _messageBus.Subscribe<DefaultExplorerOptionChangedEventArgs>(DefaultExplorerChangedEvent);
            _messageBus.Subscribe<DefaultRelativeDateTimeFilterExplorerOptionChangedEventArgs>(DefaultRelativeDateTimeFilterExplorerOptionChanged);
            _messageBus.Subscribe<DefaultCbirFilterExplorerOptionChangedEventArgs>(DefaultCbirFilterExplorerOptionChanged);
            _messageBus.Subscribe<HomeButtonPressedTelemetryEventArgs>(HomeButtonEvent);
            _messageBus.Subscribe<CultureChangedEventArgs>(CultureChangedEvent);
            // Job status reports arrive through the same bus, so job progress can be recorded
            // without the job code referring to this class.
            _messageBus.Subscribe<JobStatusReportEventArgs>(JobStatusReportEvent);
            // These three record changes to the auto-build settings for relationships, timeline
            // and media explorer, each with its own argument type and handler.
            _messageBus.Subscribe<AutoBuildRelationshipsChangedTelemetryEventArgs>(AutoBuildRelationshipsChangedEvent);
            _messageBus.Subscribe<AutoBuildTimelineChangedTelemetryEventArgs>(AutoBuildTimelineChangedEvent);
            _messageBus.Subscribe<AutoBuildMediaExplorerChangedTelemetryEventArgs>(AutoBuildMediaExplorerChangedEvent);
            // Handlers from here on partly use an On prefix. Naming style carries no meaning for
            // the bus, because only the type argument and the handler's signature tie a message to
            // its handler.
            _messageBus.Subscribe<ZaldaroAiModelsSelectedTelemetryEventArgs>(OnZaldaroAiModelsSelected);
            _messageBus.Subscribe<AnalyticsJobStatisticsEventArgs>(OnZaldaroAiAnalyticsJobEnded);
            _messageBus.Subscribe<OcrJobStatisticsEventArgs>(OnOcrJobEnded);
            // Prague-named telemetry gets its own handler, as it stands in the code.
            _messageBus.Subscribe<PragueTelemetryEventArgs>(OnPragueTelemetryEvent);
            _messageBus.Subscribe<CaseRefreshButtonPressedTelemetryEventArgs>(CaseRefreshEvent);
            _messageBus.Subscribe<NavigatedToArtifactTelemetryEventArgs>(NavigatedToArtifact);
            _messageBus.Subscribe<FilterBarFilterUsedTelemetryEventArgs>(FilterBarFilterApplied);
            _messageBus.Subscribe<ColumnFilterAppliedTelemetryEventArgs>(ColumnFilterAppliedEvent);
            _messageBus.Subscribe<ColumnSortAppliedTelemetryEventArgs>(ColumnSortAppliedEvent);
            _messageBus.Subscribe<KeywordSearchAppliedTelemetryEventArgs>(KeywordSearchAppliedEvent);
            // An index-corruption report is registered among the interaction events and is routed
            // in the same way as a user action.
            _messageBus.Subscribe<IndexCorruptedTelemetryEventArgs>(IndexCorruptedTelemetryEvent);
            _messageBus.Subscribe<OpenDocumentationTelemetryEventArgs>(OpenDocumentationEvent);
            _messageBus.Subscribe<SourceLinkPressedTelemetryEventArgs>(SourceLinkEvent);
            _messageBus.Subscribe<ViewSourceArtifactTelemetryEventArgs>(ViewRelatedArtifactsEvent);
            _messageBus.Subscribe<SwitchToRecursiveViewTelemetryEventArgs>(SwitchToRecursiveViewEvent);
            _messageBus.Subscribe<SaveFileAsArtifactTelemetryEventArgs>(SaveFileAsArtifactEvent);
            _messageBus.Subscribe<SaveFileAndFolderTelemetryEventArgs>(SaveFileAndFolderEvent);
            _messageBus.Subscribe<AddCommentTelemetryEventArgs>(AddCommentEvent);
            _messageBus.Subscribe<HexTextInteractionTelemetryEventArgs>(HexTextInteractionEvent);
            // Machine statistics come in as a message like the other events, so their values reach
            // this class through the bus and not through a call.
            _messageBus.Subscribe<MachineStatsTelemetryEventArgs>(MachineStatsEvent);
            _messageBus.Subscribe<ProjectVicPostProcessTelemetryEventArgs>(ProjectVicPostProcessEvent);
            _messageBus.Subscribe<CaseDriveTypeTelemetryEventArgs>(CaseDriveTypeEvent);
            _messageBus.Subscribe<CloudEvidencePostProcessingTelemetryEventArgs>(CloudEvidencePostProcessEvent);
            _messageBus.Subscribe<FileTypeTelemetryEventArgs>(FileTypeEvent);
            _messageBus.Subscribe<InternalViewerTelemetryEventArgs>(InternalViewerUsedEvent);
            _messageBus.Subscribe<ImportKeywordListTelemetryEventArgs>(ImportKeywordListEvent);
            _messageBus.Subscribe<DateTimeFilterAppliedTelemetryEventArgs>(DateTimeFilterEvent);
            _messageBus.Subscribe<ConnectionsGraphActionTelemetryEventArgs>(ConnectionsGraphActionEvent);
            _messageBus.Subscribe<SwitchedToConnectionsTelemetryEventArgs>(SwitchedToConnectionsEvent);
            _messageBus.Subscribe<CaseInformationAddedTelemetryEventArgs>(AddCaseInfoEvent);
            _messageBus.Subscribe<PortableCaseActionTelemetryEventArgs>(PortableCaseActionEvent);
            _messageBus.Subscribe<WidgetInteractionTelemetryEventArgs>(WidgetInteractionEvent);
            _messageBus.Subscribe<WidgetClosedTelemetryEventArgs>(WidgetClosedEvent);
            _messageBus.Subscribe<OpenExternalViewerTelemetryEventArgs>(OpenExternalViewerEvent);
            _messageBus.Subscribe<EncodingChangedTelemetryEventArgs>(ChangedEncodingEvent);
            _messageBus.Subscribe<VolatilityInteractionTelemetryEventArgs>(VolatilityInteractionEvent);
            _messageBus.Subscribe<ExportInteractionTelemetryEventArgs>(ExportInteractionEvent);
            _messageBus.Subscribe<ExportDetailsTelemetryEventArgs>(ExportDetailsEvent);
            _messageBus.Subscribe<ExportJsonTelemetryEventArgs>(ExportJsonEvent);
            _messageBus.Subscribe<TemplateJsonTelemetryEventArgs>(TemplateJsonEvent);
            _messageBus.Subscribe<ShortcutUsedTelemetryEventArgs>(ShortcutEvent);
            _messageBus.Subscribe<AccessibilityFilterTelemetryEventArgs>(AccessibilityFilterEvent);
            _messageBus.Subscribe<ThumbnailViewSizeTelemetryEventArgs>(ThumbnailSizeEvent);
            _messageBus.Subscribe<ProfileActionTelemetryEventArgs>(ProfileActionEvent);
            _messageBus.Subscribe<AddNewEvidenceTelemetryEventArgs>(AddNewEvidenceEvent);
            // Data analytics errors and data set errors each have a dedicated argument type and
            // handler, kept apart from the general exception reports near the end of the list.
            _messageBus.Subscribe<DataAnalyticsErrorEventArgs>(OnDataAnalyticsError);
            _messageBus.Subscribe<DataSetErrorEventArgs>(OnDataSetError);
            _messageBus.Subscribe<MarkCaseCompleteTelemetryEventArgs>(OnMarkCaseComplete);
            _messageBus.Subscribe<PicturePreviewTelemetryEventArgs>(OnPicturePreview);
            _messageBus.Subscribe<MediaPreviewTelemetryEventArgs>(OnMediaPreview);
            _messageBus.Subscribe<TranslationTelemetryEventArgs>(OnTranslationTelemetryEvent);
            // Quick tips produce three separate messages: marked helpful, do-not-show-again, and
            // window closed. Each needs its own handler because the bus matches on the exact
            // argument type.
            _messageBus.Subscribe<QuickTipsIsHelpfulTelemetryEventArgs>(OnQuickTipsIsHelpful);
            _messageBus.Subscribe<QuickTipsDoNotShowThisAgainTelemetryEventArgs>(OnQuickTipsDontShowThisAgain);
            _messageBus.Subscribe<QuickTipsClosedTelemetryEvengArgs>(OnQuickTipsWindowClosed);
            _messageBus.Subscribe<RemoveEvidenceTelemetryEventArgs>(OnRemoveEvidence);
            _messageBus.Subscribe<MediaCategorizedTelemetryEventArgs>(OnMediaCategorization);
            _messageBus.Subscribe<MediaCategoryHashAddedTelemetryEventArgs>(OnMediaCategoryHashAdded);
            _messageBus.Subscribe<MediaCategoriesEndGradingTimeTelemetryEventArgs>(OnMediaCategoryEndGradingTimeReminder);
            _messageBus.Subscribe<MediaCategoriesBreakTimerTelemetryEventArgs>(OnMediaCategoryBreakTimerReminder);
            _messageBus.Subscribe<MediaCategoryOfficerWellnessSettingsChangedTelemetryEventArgs>(OnMediaCategoryOfficerWellnessSettingUpdated);
            _messageBus.Subscribe<MediaCategorizationCategoryGoalReachedEventArgs>(OnMediaCategorizationReminderLimitReached);
            _messageBus.Subscribe<TimelineGraphStateActionEventArgs>(OnTimelineGraphStateAction);
            _messageBus.Subscribe<SQliteViewerActionTelemetryEventArgs>(OnSqliteViewerControlAction);
            _messageBus.Subscribe<MediaCategorizationMuteOptionChangedEventArgs>(OnMediaCategorizationMuteOptionChanged);
            _messageBus.Subscribe<MediaCategoriesFilterUsedTelemetryEventArgs>(OnMediaCategoryFiltersUsed);
            _messageBus.Subscribe<VicsAttributesFilterUsedTelemetryEventArgs>(OnVicsAttributesFilterUsed);
            _messageBus.Subscribe<CategorizationProfileTelemetryEventArgs>(OnCategorizationProfileAction);
            _messageBus.Subscribe<MediaCategorizedFirstTimeTelemetryEventArgs>(OnMediaCategorizedFirstTime);
            _messageBus.Subscribe<MediaCategorizationObfuscationOptionChangedEventArgs>(OnMediaCategorizationObfuscationOptionChanged);
            // Portable case merge and creation are registered separately from
            // PortableCaseActionTelemetryEventArgs above and from the tutorial-link and evidence
            // events further down.
            _messageBus.Subscribe<PortableCaseMergeTelemetryEventArgs>(OnPortableCaseMerge);
            _messageBus.Subscribe<PortableCaseCreatedTelemetryEventArgs>(OnPortableCaseCreate);
            // Find-similar messages come in two types, the action here and the image type below,
            // so a single find-similar use can reach two handlers if both are published.
            _messageBus.Subscribe<FindSimilarTelemetryEventArgs>(OnFindSimilarImagesAction);
            _messageBus.Subscribe<MediaExplorerSortingOptionChangedEventArgs>(OnMediaExplorerSortingOptionChanged);
            _messageBus.Subscribe<MediaExplorerGroupingOptionChangedEventArgs>(OnMediaExplorerGroupingOptionChanged);
            _messageBus.Subscribe<MediaExplorerFilterChangedEventArgs>(OnMediaExplorerFilterChanged);
            _messageBus.Subscribe<KeywordPostProcessingStartedTelemetryEventArgs>(KeywordPostProcessingSearchEvent);
            _messageBus.Subscribe<MapPreviewCardChangedEventArgs>(OnMapPreviewCardChanged);
            _messageBus.Subscribe<FindSimilarImageTypeEventArgs>(OnFindSimilarImageType);
            _messageBus.Subscribe<GoToCidDashboardTelemetryEventArgs>(OnSelectCidDashboardEvent);
            _messageBus.Subscribe<AcquireCloudAccountTelemetryEventArgs>(OnAcquireCloudAccountEvent);
            _messageBus.Subscribe<EmailExplorerLoadedTelemetryEventArgs>(EmailExplorerLoadedTelemetryEvent);
            // The route, routes-on-export and unique-points-per-device registrations are three
            // separate types, each with its own handler.
            _messageBus.Subscribe<RouteArtifactsTelemetryEventArgs>(RouteArtifactsTelemetryEvent);
            _messageBus.Subscribe<RoutesCountOnExportTelemetryEventArgs>(RoutesCountOnExportTelemetryEvent);
            _messageBus.Subscribe<UniquePointsPerDeviceTelemetryEventArgs>(UniquePointsPerDeviceTelemetryEvent);
            _messageBus.Subscribe<FilterSavedTelemetryEventArgs>(FilterSavedTelemetryEvent);
            _messageBus.Subscribe<ExportFiltersTelemetryEventArgs>(ExportFiltersTelemetryEvent);
            _messageBus.Subscribe<PortableCaseTutorialLinkEventArgs>(PortableCaseTutorialLinkEvent);
            _messageBus.Subscribe<PortableCaseEvidenceTelemetryEventArgs>(PortableCaseEvidenceTelemetryEvent);
            // A malformed database disk image is reported through its own type, distinct from the
            // SQL exception report two lines below.
            _messageBus.Subscribe<DatabaseDiskImageMalformedEventArgs>(DatabaseDiskImageMalformedTelemetryEvent);
            // Caught exceptions and SQL exceptions reach telemetry as bus messages, so the code
            // that catches them publishes an argument object and does not call this class.
            _messageBus.Subscribe<ReportExceptionEventArgs>(ReportExceptionTelemetry);
            _messageBus.Subscribe<ReportSQLExceptionEventArgs>(ReportSQLExceptionTelemetry);
            // Device preview usage and device preview settings are tracked as two messages with
            // separate handlers.
            _messageBus.Subscribe<DevicePreviewUsageTelemetryEventArgs>(DevicePreviewUsageTelemetryEvent);
            _messageBus.Subscribe<DevicePreviewSettingTelemetryEventArgs>(DevicePreviewSettingTelemetryEvent);
            // The last registration covers opening a location in an external application,
            // alongside the external viewer event registered earlier.
            _messageBus.Subscribe<OpenLocationInExternalApplicationTelemetryEventArgs>(OpenLocationInExternalApplicationTelemetryEvent);
        }

        #endregion events
    }
}
