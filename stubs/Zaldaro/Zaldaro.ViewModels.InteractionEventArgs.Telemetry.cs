// Stand-in for the Zaldaro.ViewModels telemetry events: what the views report, kept as set.
using System.Collections.Generic;
using Zaldaro.Axiom.Model.Case.Api.Media;

namespace Zaldaro.ViewModels.InteractionEventArgs.Telemetry
{

    public class CaseLoadedTelemetryEventArgs : System.EventArgs
    {
        public System.DateTime CaseOpenedTime { get; set; }
        public System.DateTime ArtifactsLoadedTime { get; set; }
        public System.DateTime UILoadedTime { get; set; }
        public int HitCount { get; set; }
        public bool IsPortableCase { get; set; }
    }

    public class ViewPopoutTelemetryEventArgs : System.EventArgs
    {
        public string ParentViewName { get; set; }
        public string PanelName { get; set; }
        public bool IsPoppedOut { get; set; }
    }

    public class ViewChangedTelemetryEventArgs : System.EventArgs
    {
        public string PreviousViewName { get; set; }
        public string ViewName { get; set; }
    }

    public class ViewContextChangedTelemetryEventArgs : System.EventArgs
    {
        public string ViewName { get; set; }
    }

    public class DefaultViewTelemetryEventArgs : System.EventArgs
    {
        public string DefaultView { get; set; }
    }

    public class HomeButtonPressedTelemetryEventArgs : System.EventArgs
    {
        public string ActiveViewName { get; set; }
    }

    public class CaseRefreshButtonPressedTelemetryEventArgs : System.EventArgs
    {
    }

    public class MarkCaseCompleteTelemetryEventArgs : System.EventArgs
    {
    }

    public class PicturePreviewTelemetryEventArgs : System.EventArgs
    {
    }

    public class MediaPreviewTelemetryEventArgs : System.EventArgs
    {
    }

    public class TranslationTelemetryEventArgs : System.EventArgs
    {
        public string LanguageFrom { get; set; }
        public string LanguageTo { get; set; }
        public bool IsAutodetect { get; set; }
        public bool IsSingleString { get; set; }
    }

    public class NavigatedToArtifactTelemetryEventArgs : System.EventArgs
    {
        public string ArtifactName { get; set; }
        public bool IsGroup { get; set; }
    }

    public class FilterBarFilterUsedTelemetryEventArgs : System.EventArgs
    {
        public string FilterName { get; set; }
    }

    public class ColumnFilterAppliedTelemetryEventArgs : System.EventArgs
    {
        public string ExplorerName { get; set; }
        public string FilterNames { get; set; }
        public string ArtifactType { get; set; }
    }

    public class ColumnSortAppliedTelemetryEventArgs : System.EventArgs
    {
        public string ExplorerName { get; set; }
        public string SortNames { get; set; }
        public string ArtifactName { get; set; }
    }

    public class KeywordSearchAppliedTelemetryEventArgs : System.EventArgs
    {
        public string SearchType { get; set; }
    }

    public class OpenDocumentationTelemetryEventArgs : System.EventArgs
    {
        public string DocType { get; set; }
        public string Language { get; set; }
    }

    public class SourceLinkPressedTelemetryEventArgs : System.EventArgs
    {
    }

    public class ViewSourceArtifactTelemetryEventArgs : System.EventArgs
    {
    }

    public class SwitchToRecursiveViewTelemetryEventArgs : System.EventArgs
    {
    }

    public class SaveFileAsArtifactTelemetryEventArgs : System.EventArgs
    {
    }

    public class GoToCidDashboardTelemetryEventArgs : System.EventArgs
    {
    }

    public class AcquireCloudAccountTelemetryEventArgs : System.EventArgs
    {
        public string Platform { get; set; }
        public string DataSource { get; set; }
    }

    public class SaveFileAndFolderTelemetryEventArgs : System.EventArgs
    {
        public string ExportType { get; set; }
    }

    public class AddCommentTelemetryEventArgs : System.EventArgs
    {
        public string ExplorerName { get; set; }
    }

    public class ProfileActionTelemetryEventArgs : System.EventArgs
    {
        public string Action { get; set; }
    }

    public class HexTextInteractionTelemetryEventArgs : System.EventArgs
    {
        public string Interaction { get; set; }
    }

    public class ProjectVicPostProcessTelemetryEventArgs : System.EventArgs
    {
    }

    public class AddNewEvidenceTelemetryEventArgs : System.EventArgs
    {
    }

    public class CaseDriveTypeTelemetryEventArgs : System.EventArgs
    {
        public string DriveType { get; set; }
    }

    public class CloudEvidencePostProcessingTelemetryEventArgs : System.EventArgs
    {
    }

    public class FileTypeTelemetryEventArgs : System.EventArgs
    {
        public string Name { get; set; }
        public string ArtifactType { get; set; }
    }

    public class InternalViewerTelemetryEventArgs : System.EventArgs
    {
        public string ViewerType { get; set; }
    }

    public class ImportKeywordListTelemetryEventArgs : System.EventArgs
    {
    }

    public class DateTimeFilterAppliedTelemetryEventArgs : System.EventArgs
    {
        public string Location { get; set; }
    }

    public class SwitchedToConnectionsTelemetryEventArgs : System.EventArgs
    {
        public string Location { get; set; }
        public string HitSetType { get; set; }
    }

    public class ConnectionsGraphActionTelemetryEventArgs : System.EventArgs
    {
        public string Action { get; set; }
    }

    public class CaseInformationAddedTelemetryEventArgs : System.EventArgs
    {
        public string Field { get; set; }
    }

    public class PortableCaseActionTelemetryEventArgs : System.EventArgs
    {
        public string Action { get; set; }
    }

    public class WidgetInteractionTelemetryEventArgs : System.EventArgs
    {
        public string Widget { get; set; }
    }

    public class WidgetClosedTelemetryEventArgs : System.EventArgs
    {
        public string Widget { get; set; }
    }

    public class OpenExternalViewerTelemetryEventArgs : System.EventArgs
    {
        public string Type { get; set; }
        public bool FromFileSystem { get; set; }
        public string Info { get; set; }
    }

    public class EncodingChangedTelemetryEventArgs : System.EventArgs
    {
        public string Hit { get; set; }
        public string Attribute { get; set; }
    }

    public class VolatilityInteractionTelemetryEventArgs : System.EventArgs
    {
        public string Action { get; set; }
    }

    public class ExportInteractionTelemetryEventArgs : System.EventArgs
    {
        public string Action { get; set; }
        public string MetadataCategories { get; set; }
        public string AttachmentCategories { get; set; }
        public string CurrentList { get; set; }
    }

    public class ShortcutUsedTelemetryEventArgs : System.EventArgs
    {
        public string Shortcut { get; set; }
    }

    public class AccessibilityFilterTelemetryEventArgs : System.EventArgs
    {
        public string Filter { get; set; }
    }

    public class ThumbnailViewSizeTelemetryEventArgs : System.EventArgs
    {
        public string Size { get; set; }
    }

    public class AutoBuildRelationshipsChangedTelemetryEventArgs : System.EventArgs
    {
        public bool AutoBuildRelationships { get; set; }
    }

    public class AutoBuildTimelineChangedTelemetryEventArgs : System.EventArgs
    {
        public bool AutoBuildTimeline { get; set; }
    }

    public class AutoBuildMediaExplorerChangedTelemetryEventArgs : System.EventArgs
    {
        public bool AutoBuildMediaExplorer { get; set; }
    }

    public class MediaCategoriesFilterUsedTelemetryEventArgs : System.EventArgs
    {
        public List<string> Categories { get; set; }
        public bool? UncategorizedActive { get; set; }
    }

    public class VicsAttributesFilterUsedTelemetryEventArgs : System.EventArgs
    {
        public bool? HasComments { get; set; }
        public bool? HasSeries { get; set; }
        public string Tags { get; set; }
        public bool? IsSuspected { get; set; }
        public ICollection<MediaAttributesBooleanOptions> IsDistributed { get; set; }
        public ICollection<MediaAttributesBooleanOptions> OffenderIdentified { get; set; }
        public ICollection<MediaAttributesBooleanOptions> VictimIdentified { get; set; }
    }

    public class CategorizationProfileTelemetryEventArgs : System.EventArgs
    {
        public string Action { get; set; }
    }

    public class PortableCaseMergeTelemetryEventArgs : System.EventArgs
    {
        public bool CommentsMerged { get; set; }
        public bool TagsMerged { get; set; }
        public bool ProfilesMerged { get; set; }
        public bool McatMerged { get; set; }
        public string CaseId { get; set; }
        public string ComputerId { get; set; }
    }

    public class PortableCaseCreatedTelemetryEventArgs : System.EventArgs
    {
        public string ComputerId { get; set; }
        public string CaseId { get; set; }
    }

    public class FindSimilarTelemetryEventArgs : System.EventArgs
    {
        public string ClickOrigin { get; set; }
        public FindSimilarStatistics Statistics { get; set; }
    }

    public class FindSimilarStatistics
    {
        public string ErrorText { get; set; }
        public int ScanCount { get; set; }
        public int ResultCount { get; set; }
        public double ElapsedTimeS { get; set; }
    }

    public class EmailExplorerLoadedTelemetryEventArgs : System.EventArgs
    {
        public int TotalEmailHits { get; set; }
    }

    public class RouteArtifactsTelemetryEventArgs : System.EventArgs
    {
        public IDictionary<string, int> ArtifactHitCounts { get; set; }
    }

    public class RoutesCountOnExportTelemetryEventArgs : System.EventArgs
    {
        public int RoutesCount { get; set; }
    }

    public class UniquePointsPerDeviceTelemetryEventArgs : System.EventArgs
    {
        public string UserId { get; set; }
        public string EvidenceSourceId { get; set; }
        public int UniquePoints { get; set; }
    }

    public class FilterSavedTelemetryEventArgs : System.EventArgs
    {
        public int NumCategories { get; set; }
        public string AllCategories { get; set; }
        public bool IsGlobal { get; set; }
    }

    public class ExportFiltersTelemetryEventArgs : System.EventArgs
    {
        public int NumFilters { get; set; }
    }

    public class PortableCaseEvidenceTelemetryEventArgs : System.EventArgs
    {
        public bool HasComputerHits { get; set; }
        public bool HasMobileHits { get; set; }
    }

    public class TimingTelemetryEventArgs : System.EventArgs
    {
        public string Category { get; set; }
        public string Message { get; set; }
        public System.TimeSpan? Time { get; set; }
    }

    public class OpenLocationInExternalApplicationTelemetryEventArgs : System.EventArgs
    {
        public string ArtifactName { get; set; }
    }
}
