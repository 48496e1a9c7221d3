/*
 * Detaches the telemetry capture object from the message bus by removing, one event type at a
 * time, the handler methods that react to published telemetry and diagnostic events. These events
 * cover case loading, view changes, exports, filtering, media categorization, portable cases and
 * reported exceptions. The work happens in a single private method of the partial TelemetryCapture
 * class, so only other members of that class can call it. It uses the shared _messageBus field and
 * the class's handler methods. Each call pairs a generic event-arguments type with the handler
 * meant for it, and the method reads or changes no other state.
 */
using System;
using Zaldaro.Messaging;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry;
using Zaldaro.Logging;
using Zaldaro.Analysis.DataProviders.Exporting;
using Zaldaro.Analysis.DataProviders.Artifacts.ArtifactEventArgs;
using Zaldaro.Analysis.DataProviders.DataAnalytics;
using MediaCategoriesEvents = Zaldaro.Analysis.DataProviders.MediaCategories;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.IEF.Examine.Telemetry.MachineStats;
using Zaldaro.Messaging.Events;
using Zaldaro.Jobs.Da;
using MediaCategoriesViewModelEvents = Zaldaro.Controls.MediaCategories.ViewModel;
using TelemetryViewModel = Zaldaro.ViewModels.InteractionEventArgs.Telemetry.QuickTips;
using Zaldaro.Analysis.DataProviders.Media.Events;
using Zaldaro.FullTextSearch;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry.SQliteViewer;
using Zaldaro.Analysis.Data.DataSets.DataSetEvents;
using Zaldaro.Manager;

namespace Zaldaro.IEF.Examine.Telemetry
{
    public sealed partial class TelemetryCapture : ITelemetryCapture, IMessageBusClient, IDisposable
    {
        /// <summary>
        /// Returns nothing and checks nothing: every statement is a direct call on _messageBus, so
        /// if that field were null the first call would throw a NullReferenceException and none of
        /// the later handlers would be removed. In the same way, an exception thrown by any
        /// Unsubscribe call stops the sequence at that point, leaving every handler further down
        /// still attached.
        /// </summary>
        private void UnsubscribeFromTelemetryEvents()
        {
            // Each handler is passed as a method group, which C# turns into a new delegate bound
            // to this instance; two such delegates compare equal when they target the same object
            // and the same method, so the delegate built here equals one built the same way from
            // the same method on this object.
            _messageBus.Unsubscribe<CaseLoadedTelemetryEventArgs>(CaseLoadedEvent);
            _messageBus.Unsubscribe<ViewPopoutTelemetryEventArgs>(ViewPopoutEvent);
            _messageBus.Unsubscribe<ViewChangedTelemetryEventArgs>(ViewChangedEvent);
            _messageBus.Unsubscribe<ViewContextChangedTelemetryEventArgs>(ViewContextChangedEvent);
            _messageBus.Unsubscribe<ExportFinishedEventArgs>(ExportFinishedEvent);
            _messageBus.Unsubscribe<ArtifactHitFilterTelemetryEventArgs>(ArtifactHitsFilteredEvent);
            _messageBus.Unsubscribe<DefaultViewTelemetryEventArgs>(DefaultViewEvent);
            _messageBus.Unsubscribe<DefaultViewOptionChangedEventArgs>(DefaultViewChangedEvent);
            _messageBus.Unsubscribe<DefaultExplorerOptionChangedEventArgs>(DefaultExplorerChangedEvent);
            _messageBus.Unsubscribe<DefaultRelativeDateTimeFilterExplorerOptionChangedEventArgs>(DefaultRelativeDateTimeFilterExplorerOptionChanged);
            _messageBus.Unsubscribe<DefaultCbirFilterExplorerOptionChangedEventArgs>(DefaultCbirFilterExplorerOptionChanged);
            _messageBus.Unsubscribe<HomeButtonPressedTelemetryEventArgs>(HomeButtonEvent);
            _messageBus.Unsubscribe<CultureChangedEventArgs>(CultureChangedEvent);
            // Names beginning with Analysis are resolved through the enclosing namespaces:
            // starting from Zaldaro.IEF.Examine.Telemetry the compiler looks outward until it
            // reaches Zaldaro, where Zaldaro.Analysis is found, unless a closer enclosing
            // namespace also holds an Analysis namespace; that lets this type be named without a
            // using directive.
            _messageBus.Unsubscribe<Analysis.DataProviders.PostProcessing.EventArgs.JobStatusReportEventArgs>(JobStatusReportEvent);
            _messageBus.Unsubscribe<AutoBuildRelationshipsChangedTelemetryEventArgs>(AutoBuildRelationshipsChangedEvent);
            _messageBus.Unsubscribe<AutoBuildTimelineChangedTelemetryEventArgs>(AutoBuildTimelineChangedEvent);
            _messageBus.Unsubscribe<AutoBuildMediaExplorerChangedTelemetryEventArgs>(AutoBuildMediaExplorerChangedEvent);
            _messageBus.Unsubscribe<ZaldaroAiModelsSelectedTelemetryEventArgs>(OnZaldaroAiModelsSelected);
            _messageBus.Unsubscribe<Analysis.DataProviders.PostProcessing.EventArgs.AnalyticsJobStatisticsEventArgs>(OnZaldaroAiAnalyticsJobEnded);
            _messageBus.Unsubscribe<Analysis.DataProviders.PostProcessing.EventArgs.OcrJobStatisticsEventArgs>(OnOcrJobEnded);
            // This type is reached the same relative way, but from the Identifiers branch rather
            // than PostProcessing, so it is kept apart from the post-processing statistics types
            // removed just above.
            _messageBus.Unsubscribe<Analysis.DataProviders.Identifiers.EventArgs.PragueTelemetryEventArgs>(OnPragueTelemetryEvent);
            _messageBus.Unsubscribe<CaseRefreshButtonPressedTelemetryEventArgs>(CaseRefreshEvent);
            _messageBus.Unsubscribe<NavigatedToArtifactTelemetryEventArgs>(NavigatedToArtifact);
            _messageBus.Unsubscribe<FilterBarFilterUsedTelemetryEventArgs>(FilterBarFilterApplied);
            _messageBus.Unsubscribe<ColumnFilterAppliedTelemetryEventArgs>(ColumnFilterAppliedEvent);
            _messageBus.Unsubscribe<ColumnSortAppliedTelemetryEventArgs>(ColumnSortAppliedEvent);
            _messageBus.Unsubscribe<KeywordSearchAppliedTelemetryEventArgs>(KeywordSearchAppliedEvent);
            _messageBus.Unsubscribe<IndexCorruptedTelemetryEventArgs>(IndexCorruptedTelemetryEvent);
            _messageBus.Unsubscribe<OpenDocumentationTelemetryEventArgs>(OpenDocumentationEvent);
            _messageBus.Unsubscribe<SourceLinkPressedTelemetryEventArgs>(SourceLinkEvent);
            _messageBus.Unsubscribe<ViewSourceArtifactTelemetryEventArgs>(ViewRelatedArtifactsEvent);
            _messageBus.Unsubscribe<SwitchToRecursiveViewTelemetryEventArgs>(SwitchToRecursiveViewEvent);
            _messageBus.Unsubscribe<SaveFileAsArtifactTelemetryEventArgs>(SaveFileAsArtifactEvent);
            _messageBus.Unsubscribe<SaveFileAndFolderTelemetryEventArgs>(SaveFileAndFolderEvent);
            _messageBus.Unsubscribe<AddCommentTelemetryEventArgs>(AddCommentEvent);
            _messageBus.Unsubscribe<HexTextInteractionTelemetryEventArgs>(HexTextInteractionEvent);
            // MachineStatsTelemetryEventArgs comes from the MachineStats namespace nested under
            // this file's own namespace, brought in by the using directive at the top.
            _messageBus.Unsubscribe<MachineStatsTelemetryEventArgs>(MachineStatsEvent);
            _messageBus.Unsubscribe<ProjectVicPostProcessTelemetryEventArgs>(ProjectVicPostProcessEvent);
            _messageBus.Unsubscribe<CaseDriveTypeTelemetryEventArgs>(CaseDriveTypeEvent);
            _messageBus.Unsubscribe<CloudEvidencePostProcessingTelemetryEventArgs>(CloudEvidencePostProcessEvent);
            _messageBus.Unsubscribe<FileTypeTelemetryEventArgs>(FileTypeEvent);
            _messageBus.Unsubscribe<InternalViewerTelemetryEventArgs>(InternalViewerUsedEvent);
            _messageBus.Unsubscribe<ImportKeywordListTelemetryEventArgs>(ImportKeywordListEvent);
            _messageBus.Unsubscribe<DateTimeFilterAppliedTelemetryEventArgs>(DateTimeFilterEvent);
            _messageBus.Unsubscribe<ConnectionsGraphActionTelemetryEventArgs>(ConnectionsGraphActionEvent);
            _messageBus.Unsubscribe<SwitchedToConnectionsTelemetryEventArgs>(SwitchedToConnectionsEvent);
            _messageBus.Unsubscribe<CaseInformationAddedTelemetryEventArgs>(AddCaseInfoEvent);
            _messageBus.Unsubscribe<PortableCaseActionTelemetryEventArgs>(PortableCaseActionEvent);
            _messageBus.Unsubscribe<WidgetInteractionTelemetryEventArgs>(WidgetInteractionEvent);
            _messageBus.Unsubscribe<WidgetClosedTelemetryEventArgs>(WidgetClosedEvent);
            _messageBus.Unsubscribe<OpenExternalViewerTelemetryEventArgs>(OpenExternalViewerEvent);
            _messageBus.Unsubscribe<EncodingChangedTelemetryEventArgs>(ChangedEncodingEvent);
            _messageBus.Unsubscribe<VolatilityInteractionTelemetryEventArgs>(VolatilityInteractionEvent);
            _messageBus.Unsubscribe<ExportInteractionTelemetryEventArgs>(ExportInteractionEvent);
            // Spelling out the full namespace makes these three exporting references independent
            // of the using directives, so each resolves to exactly this type even if an imported
            // namespace also has a type with the same short name.
            _messageBus.Unsubscribe<Zaldaro.ViewModels.InteractionEventArgs.Telemetry.Exporting.ExportDetailsTelemetryEventArgs>(ExportDetailsEvent);
            _messageBus.Unsubscribe<Zaldaro.ViewModels.InteractionEventArgs.Telemetry.Exporting.ExportJsonTelemetryEventArgs>(ExportJsonEvent);
            _messageBus.Unsubscribe<Zaldaro.ViewModels.InteractionEventArgs.Telemetry.Exporting.TemplateJsonTelemetryEventArgs>(TemplateJsonEvent);
            _messageBus.Unsubscribe<ShortcutUsedTelemetryEventArgs>(ShortcutEvent);
            _messageBus.Unsubscribe<AccessibilityFilterTelemetryEventArgs>(AccessibilityFilterEvent);
            _messageBus.Unsubscribe<ThumbnailViewSizeTelemetryEventArgs>(ThumbnailSizeEvent);
            _messageBus.Unsubscribe<ProfileActionTelemetryEventArgs>(ProfileActionEvent);
            _messageBus.Unsubscribe<AddNewEvidenceTelemetryEventArgs>(AddNewEvidenceEvent);
            _messageBus.Unsubscribe<MarkCaseCompleteTelemetryEventArgs>(OnMarkCaseComplete);
            _messageBus.Unsubscribe<PicturePreviewTelemetryEventArgs>(OnPicturePreview);
            _messageBus.Unsubscribe<MediaPreviewTelemetryEventArgs>(OnMediaPreview);
            _messageBus.Unsubscribe<TranslationTelemetryEventArgs>(OnTranslationTelemetryEvent);
            // TelemetryViewModel is an alias for the QuickTips telemetry namespace declared at the
            // top, so these three types come from
            // Zaldaro.ViewModels.InteractionEventArgs.Telemetry.QuickTips; the three quick-tips
            // handlers are removed one after another.
            _messageBus.Unsubscribe<TelemetryViewModel.QuickTipsIsHelpfulTelemetryEventArgs>(OnQuickTipsIsHelpful);
            _messageBus.Unsubscribe<TelemetryViewModel.QuickTipsDoNotShowThisAgainTelemetryEventArgs>(OnQuickTipsDontShowThisAgain);
            _messageBus.Unsubscribe<TelemetryViewModel.QuickTipsClosedTelemetryEvengArgs>(OnQuickTipsWindowClosed);
            _messageBus.Unsubscribe<Analysis.DataProviders.PostProcessing.EventArgs.RemoveEvidenceTelemetryEventArgs>(OnRemoveEvidence);
            // Two aliases are used side by side here: MediaCategoriesEvents points to
            // Zaldaro.Analysis.DataProviders.MediaCategories, while MediaCategoriesViewModelEvents
            // on the next line points to Zaldaro.Controls.MediaCategories.ViewModel, so the
            // hash-added type comes from the controls namespace and the others from the
            // data-provider namespace.
            _messageBus.Unsubscribe<MediaCategoriesEvents.MediaCategorizedTelemetryEventArgs>(OnMediaCategorization);
            _messageBus.Unsubscribe<MediaCategoriesViewModelEvents.MediaCategoryHashAddedTelemetryEventArgs>(OnMediaCategoryHashAdded);
            _messageBus.Unsubscribe<MediaCategoriesEvents.MediaCategoriesEndGradingTimeTelemetryEventArgs>(OnMediaCategoryEndGradingTimeReminder);
            _messageBus.Unsubscribe<MediaCategoriesEvents.MediaCategoriesBreakTimerTelemetryEventArgs>(OnMediaCategoryBreakTimerReminder);
            _messageBus.Unsubscribe<MediaCategoriesEvents.MediaCategoryOfficerWellnessSettingsChangedTelemetryEventArgs>(OnMediaCategoryOfficerWellnessSettingUpdated);
            _messageBus.Unsubscribe<MediaCategoriesEvents.MediaCategorizationCategoryGoalReachedEventArgs>(OnMediaCategorizationReminderLimitReached);
            _messageBus.Unsubscribe<TimelineGraphStateActionEventArgs>(OnTimelineGraphStateAction);
            _messageBus.Unsubscribe<SQliteViewerActionTelemetryEventArgs>(OnSqliteViewerControlAction);
            _messageBus.Unsubscribe<MediaCategoriesEvents.MediaCategorizationMuteOptionChangedEventArgs>(OnMediaCategorizationMuteOptionChanged);
            // This media-categories filter type carries no alias prefix, so it is found through
            // the plain using directives or the enclosing namespaces rather than through either
            // MediaCategories alias.
            _messageBus.Unsubscribe<MediaCategoriesFilterUsedTelemetryEventArgs>(OnMediaCategoryFiltersUsed);
            _messageBus.Unsubscribe<VicsAttributesFilterUsedTelemetryEventArgs>(OnVicsAttributesFilterUsed);
            _messageBus.Unsubscribe<CategorizationProfileTelemetryEventArgs>(OnCategorizationProfileAction);
            _messageBus.Unsubscribe<MediaCategoriesEvents.MediaCategorizedFirstTimeTelemetryEventArgs>(OnMediaCategorizedFirstTime);
            _messageBus.Unsubscribe<MediaCategoriesEvents.MediaCategorizationObfuscationOptionChangedEventArgs>(OnMediaCategorizationObfuscationOptionChanged);
            _messageBus.Unsubscribe<PortableCaseMergeTelemetryEventArgs>(OnPortableCaseMerge);
            _messageBus.Unsubscribe<PortableCaseCreatedTelemetryEventArgs>(OnPortableCaseCreate);
            _messageBus.Unsubscribe<FindSimilarTelemetryEventArgs>(OnFindSimilarImagesAction);
            // DataSetErrorEventArgs is reached through the DataSetEvents using directive, so a
            // type with the same short name in another imported namespace would make this line
            // ambiguous.
            _messageBus.Unsubscribe<DataSetErrorEventArgs>(OnDataSetError);
            _messageBus.Unsubscribe<MediaExplorerSortingOptionChangedEventArgs>(OnMediaExplorerSortingOptionChanged);
            _messageBus.Unsubscribe<MediaExplorerGroupingOptionChangedEventArgs>(OnMediaExplorerGroupingOptionChanged);
            _messageBus.Unsubscribe<MediaExplorerFilterChangedEventArgs>(OnMediaExplorerFilterChanged);
            _messageBus.Unsubscribe<Analysis.DataProviders.PostProcessing.EventArgs.KeywordPostProcessingStartedTelemetryEventArgs>(KeywordPostProcessingSearchEvent);
            _messageBus.Unsubscribe<MapPreviewCardChangedEventArgs>(OnMapPreviewCardChanged);
            _messageBus.Unsubscribe<FindSimilarImageTypeEventArgs>(OnFindSimilarImageType);
            _messageBus.Unsubscribe<GoToCidDashboardTelemetryEventArgs>(OnSelectCidDashboardEvent);
            _messageBus.Unsubscribe<AcquireCloudAccountTelemetryEventArgs>(OnAcquireCloudAccountEvent);
            _messageBus.Unsubscribe<EmailExplorerLoadedTelemetryEventArgs>(EmailExplorerLoadedTelemetryEvent);
            _messageBus.Unsubscribe<RouteArtifactsTelemetryEventArgs>(RouteArtifactsTelemetryEvent);
            _messageBus.Unsubscribe<RoutesCountOnExportTelemetryEventArgs>(RoutesCountOnExportTelemetryEvent);
            _messageBus.Unsubscribe<UniquePointsPerDeviceTelemetryEventArgs>(UniquePointsPerDeviceTelemetryEvent);
            _messageBus.Unsubscribe<FilterSavedTelemetryEventArgs>(FilterSavedTelemetryEvent);
            _messageBus.Unsubscribe<ExportFiltersTelemetryEventArgs>(ExportFiltersTelemetryEvent);
            _messageBus.Unsubscribe<PortableCaseTutorialLinkEventArgs>(PortableCaseTutorialLinkEvent);
            _messageBus.Unsubscribe<PortableCaseEvidenceTelemetryEventArgs>(PortableCaseEvidenceTelemetryEvent);
            _messageBus.Unsubscribe<DatabaseDiskImageMalformedEventArgs>(DatabaseDiskImageMalformedTelemetryEvent);
            _messageBus.Unsubscribe<ReportExceptionEventArgs>(ReportExceptionTelemetry);
            _messageBus.Unsubscribe<ReportSQLExceptionEventArgs>(ReportSQLExceptionTelemetry);
            // The device preview types are again written relative to Zaldaro, so Analysis here
            // resolves the same way as in the post-processing and identifier entries above.
            _messageBus.Unsubscribe<Analysis.DataProviders.Artifacts.DevicePreview.Telemetry.DevicePreviewUsageTelemetryEventArgs>(DevicePreviewUsageTelemetryEvent);
            _messageBus.Unsubscribe<Analysis.DataProviders.Artifacts.DevicePreview.Telemetry.DevicePreviewSettingTelemetryEventArgs>(DevicePreviewSettingTelemetryEvent);
            // As the last removal, this is the only one that has surely run once the method
            // returns normally; beyond that, the calls do not use one another's results, and their
            // order has no other effect inside this method.
            _messageBus.Unsubscribe<OpenLocationInExternalApplicationTelemetryEventArgs>(OpenLocationInExternalApplicationTelemetryEvent);
        }
    }
}
