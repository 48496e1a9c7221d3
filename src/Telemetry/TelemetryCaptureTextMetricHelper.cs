/*
 * Central string constants naming telemetry categories, actions, labels and metrics, plus a lookup
 * from metric names to numeric indices. The values are the literal text that reports carry.
 * Renaming a constant leaves reports unchanged, but editing a value changes what is sent and
 * splits data from earlier reports.
 */
using System.Collections.Generic;

namespace Zaldaro.IEF.Examine.Telemetry
{
    internal static class TelemetryCaptureTextMetricHelper
    {
        /// <summary>
        /// The category names in this block are passed as the first argument when an activity is
        /// created.
        /// </summary>
        internal const string CASE_TYPE_ATTRIBUTE_NAME = "CaseType";
        internal const string VIEW_CHANGED_CATEGORY = "Views";
        internal const string EXPLORER_CHANGED_CATEGORY = "Explorers";
        internal const string RELATIVE_DATETIME_FILTER_EXPLORER_CHANGED_CATEGORY = "RelativeDateTimeFilterExplorer";
        internal const string CBIR_EXPLORER_CHANGED_CATEGORY = "CbirExplorer";
        internal const string EMAIL_EXPLORER_CHANGED_CATEGORY = "EmailExplorer";
        internal const string SETTINGS_CHANGED_CATEGORY = "Setting";
        internal const string CASE_REFRESHED_CATEGORY = "CaseRefresh";
        internal const string FILTERS_APPLIED_CATEGORY = "Filters";
        internal const string SORTS_APPLIED_CATEGORY = "Sorts";
        internal const string HELP_OPTIONS_CATEGORY = "Help";
        internal const string SAVE_ITEMS_CATEGORY = "Save";
        internal const string CLOUD_INSIGHTS_DASHBOARD = "CloudInsights";
        internal const string FILESYSTEM_EXPLORER_CATEGORY = "FileSystem";
        internal const string PROFILES_TAGS_COMMENTS_CATEGORY = "ProfilesTagsComments";
        internal const string MACHINE_INFORMATION_CATEGORY = "Machine";
        internal const string DRIVE_INFORMATION_CATEGORY = "DriveInfo";
        internal const string POSTPROCESSING_CATEGORY = "PostProcessing";
        internal const string HEX_TEXT_CATEGORY = "HexText";
        internal const string HIT_CHANGED_CATEGORY = "Hits";
        internal const string VIEWER_USED_CATEGORY = "Viewer";
        internal const string IMPORT_ITEM_CATEGORY = "Import";
        internal const string BACKGROUND_JOB = "BackgroundJob";
        internal const string CONNECTIONS = "Connections";
        internal const string TIMELINE = "Timeline";
        internal const string MEDIA_EXPLORER = "MediaExplorer";
        /// <summary>
        /// The portable case evidence handler uses this as its activity category.
        /// </summary>
        internal const string PORTABLE_CASE = "PortableCase";
        internal const string PORTABLE_CASE_MERGE_CATEGORY = "Merging";
        internal const string PORTABLE_CASE_CREATE_CATEGORY = "Create";
        internal const string DASHBOARD = "Dashboard";
        internal const string ZALDARO_AI = "ZaldaroAI";
        internal const string DATASET = "DataSet";
        internal const string OCR_JOB = "OcrJob";
        internal const string VOLATILITY = "Volatility";
        internal const string EXPORT = "Exports";
        internal const string TEMPLATE = "Templates";
        internal const string SHORTCUT = "Shortcut";
        internal const string THUMBNAIL = "Thumbnail";
        /// <summary>
        /// This value and MAP_CARD's contain a space, unlike most other names here.
        /// </summary>
        internal const string SQLITE_VIEWER = "SQLiteViewer Actions";
        internal const string SOURCE_LINKING_CATEGORY = "SourceLink";

        internal const string EXAMINE_GOOGLE_ANALYTICS_APP_ID = "UA-00000000-0";
        /// <summary>
        /// The mapped metric names are keys in GOOGLE_METRIC_MAPPING, each with a distinct index
        /// from 1 to 16. "HitCount" maps to 2 and "Count" to 16. The indices do not follow
        /// declaration order: ClassifyDuration is 10 and NumberItemsTagged is 11.
        /// </summary>
        internal const string METRIC_UI_LOAD_DURATION = "UILoadDuration";
        internal const string METRIC_HIT_COUNT = "HitCount";
        /// <summary>
        /// This metric has no entry in GOOGLE_METRIC_MAPPING. TryGetValue on it returns false, and
        /// the indexer throws KeyNotFoundException.
        /// </summary>
        internal const string METRIC_PROBLEM_COUNT = "ProblemCount";
        internal const string METRIC_DATA_LOAD_DURATION = "DataLoadDuration";
        internal const string METRIC_EXPORT_DURATION = "ExportDuration";
        internal const string METRIC_BACKGROUND_JOB_DURATION = "BackgroundJobDuration";
        internal const string METRIC_BACKGROUND_JOB_PERCENTAGE = "BackgroundJobPercentage";
        internal const string METRIC_IS_PORTABLE_CASE = "IsPortableCase";
        internal const string METRIC_NUMBER_ITEMS_REQUESTED = "NumberItemsRequested";
        internal const string METRIC_NUMBER_ITEMS_PROCESSED = "NumberItemsProcessed";
        internal const string METRIC_NUMBER_ITEMS_TAGGED = "NumberItemsTagged";
        /// <summary>
        /// This metric has no index in GOOGLE_METRIC_MAPPING, so lookups there find nothing.
        /// </summary>
        internal const string METRIC_IS_NOT_PORTABLE_CASE = "IsNotPortableCase";
        /// <summary>
        /// These three constants share the value "AutoBuild", so the value alone does not tell
        /// connections, timeline and media explorer apart. None of them has an index in
        /// GOOGLE_METRIC_MAPPING.
        /// </summary>
        internal const string METRIC_CONNECTIONS_AUTO_BUILD = "AutoBuild";
        internal const string METRIC_TIMELINE_AUTO_BUILD = "AutoBuild";
        internal const string METRIC_MEDIA_EXPLORER_AUTO_BUILD = "AutoBuild";
        /// <summary>
        /// Neither media categorization option metric has an index in GOOGLE_METRIC_MAPPING.
        /// </summary>
        internal const string METRIC_MEDIA_CATEGORIZATION_MUTE_OPTION = "MediaCategorizationMuteOption";
        internal const string METRIC_MEDIA_CATEGORIZATION_OBFUSCATION_OPTION = "MediaCategorizationObfuscationOption";
        internal const string METRIC_CLASSIFY_DURATION = "ClassifyDuration";
        internal const string METRIC_FIND_SIMILAR_DURATION = "FindSimilarDuration";
        internal const string METRIC_FIND_SIMILAR_SCAN_COUNT = "FindSimilarScanCount";
        internal const string METRIC_FIND_SIMILAR_RESULT_COUNT = "FindSimilarResultCount";
        internal const string METRIC_COUNT = "Count";
        internal const string METRIC_DURATION = "Duration";
        /// <summary>
        /// Each action value drops its constant's prefix, so "FatalException" and
        /// "AxiomFatalException" are distinct strings despite the similar constant names.
        /// </summary>
        internal const string ACTION_MAGNETAI_MODELS_RUN = "ModelsRun";
        internal const string ACTION_MAGNETAI_MODEL_LABEL_RUN = "ModelLabelRun";
        internal const string ACTION_MAGNETAI_CLASSIFICATION_JOB = "ClassificationJob";
        internal const string ACTION_MAGNETAI_FATAL_EXCEPTION = "FatalException";
        internal const string ACTION_MAGNETAI_GPU_DIAGNOSTICS = "GpuDiagnostics";
        internal const string ACTION_MAGNETAXIOM_FATAL_EXCEPTION = "AxiomFatalException";
        internal const string ACTION_MAGNETAI_CBIR_JOB = "CbirJob";
        internal const string ACTION_MAGNETAI_CBIR_FIND_SIMILAR = "CbirFindSimilar";
        internal const string ACTION_MAGNETAI_PRAGUE = "Prague";
        internal const string NAVIGATED_TO_ARTIFACT = "SelectedArtifact";
        internal const string UNKNOWN_LABEL = "Unknown";
        internal const string PICTURE_PREVIEW = "PicturePreview";
        internal const string MEDIA_PREVIEW = "MediaPreview";
        internal const string QUICK_TIPS = "QuickTips";
        /// <summary>
        /// The three quick-tips values are bare words that carry no "QuickTips" prefix of their
        /// own.
        /// </summary>
        internal const string QUICK_TIPS_HELPFUL = "Helpful";
        internal const string QUICK_TIPS_DONT_SHOW_AGAIN = "DontShowAgain";
        internal const string QUICK_TIPS_WINDOW_CLOSED = "WindowClosed";
        internal const string REMOVE_EVIDENCE = "RemoveEvidence";
        internal const string VICS_ATTRIBUTES_FILTER = "VicsAttributesFilter";

        internal const string CATEGORIZATION_PROFILE = "MCATCategorizationProfile";
        internal const string MEDIA_CATEGORIZATION = "MediaCategorization";
        internal const string MEDIA_CATEGORIZATION_OFFICER_WELLNESS = "MediaCategorizationOfficerWellness";
        internal const string TIMELINE_GRAPH = "TimelineGraph";
        internal const string VERSION_NUMBERS = "VersionNumbers";
        internal const string ARTIFACT_KEYWORD_SEARCH = "ArtifactKeywordSearch";
        internal const string KPP_SEARCH = "KeywordPostProcessingSearch";
        internal const string MAP_CARD = "MapCard Actions";
        internal const string ROUTES_VIEW = "RoutesView";
        /// <summary>
        /// This value matches the literal used by the database-corruption handler. Changing one
        /// without the other splits those reports across two categories.
        /// </summary>
        internal const string CASE_OPEN = "CaseOpen";

        /// <summary>
        /// Builds a text static dictionary of (metric name -> index id) to be used by google analytics.
        /// </summary>
        internal static IReadOnlyDictionary<string, int> GOOGLE_METRIC_MAPPING = new Dictionary<string, int>
            {
                {METRIC_UI_LOAD_DURATION, 1},
                {METRIC_HIT_COUNT, 2},
                {METRIC_DATA_LOAD_DURATION, 3},
                {METRIC_EXPORT_DURATION,4},
                {METRIC_BACKGROUND_JOB_DURATION,5},
                {METRIC_BACKGROUND_JOB_PERCENTAGE,6},
                {METRIC_IS_PORTABLE_CASE,7},
                {METRIC_NUMBER_ITEMS_REQUESTED,8},
                {METRIC_NUMBER_ITEMS_PROCESSED,9},
                {METRIC_CLASSIFY_DURATION,10},
                {METRIC_NUMBER_ITEMS_TAGGED,11},
                {METRIC_FIND_SIMILAR_DURATION,12},
                {METRIC_FIND_SIMILAR_SCAN_COUNT,13},
                {METRIC_FIND_SIMILAR_RESULT_COUNT,14},
                {METRIC_DURATION,15},
                {METRIC_COUNT,16}
            };
    }
}
