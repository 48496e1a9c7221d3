// Stand-in for the Zaldaro.Localization library: the program's strings, in plain English.
using System.Linq;
using System.Reflection;

namespace Zaldaro.Localization
{
    public static class ExamineStrings
    {
        public static string ArtifactFooter_Button_Export => "Export";
        public static string ArtifactFooter_Button_Export_PortableCase => "Create portable case";
        public static string FileMenu_Command_AddCPSToCase => "Add CPS data to case";
        public static string FileMenu_Command_AddNewEvidenceToCase => "Add new evidence to case";
        public static string FileMenu_Command_AddProjectVicToCase => "Add Project VIC data to case";
        public static string FileMenu_Command_ChatClassifiersJobs => "Run chat classifiers";
        public static string FileMenu_Command_CoordinatesTableJob => "Build coordinates table";
        public static string FileMenu_Command_EmailExplorerBuildingJob => "Build email explorer";
        public static string FileMenu_Command_Exit => "Exit";
        public static string FileMenu_Command_File => "File";
        public static string FileMenu_Command_FindSimilarBuildingJob => "Build find similar images";
        public static string FileMenu_Command_FindSimilarWithFile => "Find similar with an image file";
        public static string FileMenu_Command_ManageDateTime => "Manage date and time format";
        public static string FileMenu_Command_ManageKeywords => "Manage keyword lists";
        public static string FileMenu_Command_ManageMediaCategories => "Manage media categories";
        public static string FileMenu_Command_ManageProfiles => "Manage profiles";
        public static string FileMenu_Command_ManageTags => "Manage tags";
        public static string FileMenu_Command_MediaExplorerBuildingJob => "Build media explorer";
        public static string FileMenu_Command_MergeCase => "Merge case";
        public static string FileMenu_Command_MergeJson => "Merge metadata";
        public static string FileMenu_Command_Ocr => "Extract text from images";
        public static string FileMenu_Command_Open => "Open";
        public static string FileMenu_Command_PictureClassifiersJobs => "Run picture classifiers";
        public static string FileMenu_Command_Process => "Process";
        public static string FileMenu_Command_RefreshCase => "Refresh case";
        public static string FileMenu_Command_RelationshipBuildingJob => "Build connections";
        public static string FileMenu_Command_Settings => "Settings";
        public static string FileMenu_Command_TimelineBuildingJob => "Build timeline";
        public static string FileMenu_Command_Tools => "Tools";
        public static string FileMenu_Command_UploadToReview => "Upload to review";
        public static string Global_Title_SoftwareRendering => "software rendering";
        public static string HelpMenu_Command_Collect_Logs => "Collect logs";
        public static string HelpMenu_Command_Documentation => "Documentation";
        public static string HelpMenu_Command_Help => "Help";
        public static string HelpMenu_Command_Licensing => "Licensing";
        public static string HelpMenu_Command_QuickTips => "Quick tips";
        public static string HelpMenu_Command_ShowReferenceGuide => "Artifact reference guide";
        public static string HelpMenu_Command_ShowUserGuide => "User guide";
        public static string ManageExportTemplate_Title => "Manage export templates";
        public static string MediaCategories_ProcessMenu_Title => "Update media categorization hash sets";
        public static string PostProcessing_Cpp_Title => "Run post-processing";
        public static string PostProcessing_KeywordsDialog_Title => "Add keywords to case";
        public static string RemoveEvidence_Menu_Title => "Remove evidence";
        public static string SavedFilter_ManageSavedFilters_Title => "Manage saved filters";
        /// <summary>Looks the strings of this class up by their names, or by their text.</summary>
        public static System.Resources.ResourceManager ResourceManager { get; } = new PropertyResourceManager(typeof(ExamineStrings));
        public static string MediaAttributesFilter_VictimIdentified_Contains => "Victim identified";
        public static string MediaAttributesFilter_VictimIdentified_DoesNotContain => "Victim not identified";
        public static string MediaAttributesFilter_VictimIdentified_Unknown => "Victim unknown";
        public static string MediaAttributesFilter_OffenderIdentified_Contains => "Offender identified";
        public static string MediaAttributesFilter_OffenderIdentified_DoesNotContain => "Offender not identified";
        public static string MediaAttributesFilter_OffenderIdentified_Unknown => "Offender unknown";
        public static string MediaAttributesFilter_IsDistributed_Contains => "Distributed";
        public static string MediaAttributesFilter_IsDistributed_DoesNotContain => "Not distributed";
        public static string MediaAttributesFilter_IsDistributed_Unknown => "Distribution unknown";
        public static string MediaAttributesFilter_VICSComments_ContainsComments => "Has comments";
        public static string MediaAttributesFilter_VICSComments_DoesNotContainsComments => "Has no comments";
        public static string MediaAttributesFilter_VICSSeries_PartOfSeries => "Part of a series";
        public static string MediaAttributesFilter_VICSSeries_NotPartOfSeries => "Not part of a series";
        public static string MediaAttributesFilter_CSAM_Contains => "Suspected";
        public static string MediaAttributesFilter_CSAM_DoesNotContains => "Not suspected";
        public static string Global_Title_ProductName => "Examine";
        public static string App_FatalCrash_Title => "{0} has encountered a problem";
        public static string App_FatalCrash_Content => "{0} has stopped working and needs to close. {1}";
        public static string App_FatalCrash_LogPath => "The log file is at {0}.";
        public static string CommandLine_InvalidArguments => "The command line arguments are not valid.";
        public static string CommandLine_InvalidCasePath => "The case folder provided does not exist.";
        public static string CaseOptimization_Title => "{0} case optimization";
        public static string CaseOptimization_CLI_CaseTooOld_Error => "The case was created with an older version and must be optimized before it can be opened.";
        public static string OpenCase_Error_Title => "{0} could not open the case";
        public static string OpenCase_ErrorCaseTooNew_Message => "The case was created with a newer version and cannot be opened.";
        public static string OpenCase_Error_GuidCaseCouldNotBeOpened => "The case schema could not be validated.";
        public static string OpenCaseDialog_NotFound => "The case file could not be found.";
        public static string OpenCaseDialog_SqliteError => "The case file is not a valid database.";
        public static string OpenCaseDialog_Error => "The case could not be opened.";
        public static string Global_Title_Licensing => "Licensing";
        public static string Settings_Text_RestartRequired => "Restart the program to apply this setting.";
        public static string Settings_Text_RestartRequired_SoftwareRendering => "Restart the program to change the rendering mode.";
        public static string Settings_Text_RestartRequired_Theme => "Restart the program to apply the theme.";
        public static string Settings_Text_RestartRequired_CentralHashSets => "Restart the program to use the central hash sets.";
        public static string Settings_Text_RestartRequiredForLicense => "Restart the program to apply the licence change.";
        public static string SkinToneFilter_FragmentName => "Skin tone";
        public static string RowView_SortBy_DateTime => "Date/Time";
        public static string RowView_SortBy_Category => "Category";
        public static string RowView_SortBy_Item => "Item";
        public static string RowView_SortBy_Type => "Type";
        public static string MultiArtifactColumn_Header_DateAndTime => "Date/Time";
        public static string MultiArtifactColumn_Header_Category => "Category";
        public static string MultiArtifactColumn_Header_Item => "Item";
        public static string MultiArtifactColumn_Header_Type => "Type";
        public static string ThumbnailView_Zoom_Small => "Small";
        public static string ThumbnailView_Zoom_Medium => "Medium";
        public static string ThumbnailView_Zoom_Large => "Large";
        public static string RecursiveViewOption_Button_SelectedFolderOnly => "Selected folder only";
        public static string RecursiveViewOption_Button_AllSubfolders => "All subfolders";
        public static string FilterBar_FileSize_AppliedFilterName => "File size";
    }

    public interface ICultureManager
    {
        System.Globalization.CultureInfo UserSystemCulture { get; }
        System.Globalization.CultureInfo CheckSupportedCulture(string culture, string defaultLanguage);
        void SetCulture(System.Globalization.CultureInfo culture);
    }

    public static class ZaldaroStrings
    {
        public static string LicenseType_CLS => "Cloud licence server";
        public static string LicenseType_Dongle_ActivationCode => "Dongle: activation code";
        public static string LicenseType_Dongle_BinFile => "Dongle: licence file";
        public static string LicenseType_LLS => "Local licence server";
        public static string LicenseType_Machine => "Machine licence";
        public static string LicenseType_Network => "Network licence";
        public static string LicenseType_ReadOnlyDongle => "Read-only dongle";
        public static string LicenseType_Trial => "Trial";
        public static string UpdateDialog_UpToDate => "{0} is up to date.";
        public static string Settings_EnhancedCyber_Changed_Popup => "Restart {0} to switch the enhanced cyber mode.";
        public static string App_Crash_DellBackupAndRecovery => "{0} stopped because another program wrote into its memory. Dell Backup and Recovery is known to do this: update or remove it.";
        public static string App_Crash_DatabaseCorrupted => "{0} stopped because the case database is damaged.";
        public static string App_Crash_RenderingIssue => "{0} stopped because of a display fault. It will use software rendering from the next start.";
    }

    /// <summary>The engine's strings; the stand-in has none of them.</summary>
    public static class EngineStrings
    {
        public static string IEF_CheckForUpdates => "Check for updates";
        public static string IEF_Help_Menu_About_Window_Option => "About";
        public static System.Resources.ResourceManager ResourceManager { get; } = new PropertyResourceManager(typeof(EngineStrings));
    }

    /// <summary>
    /// The strings of a class's static string properties, the same in every culture: found by
    /// property name, or by the text itself.
    /// </summary>
    public class PropertyResourceManager : System.Resources.ResourceManager
    {
        private readonly System.Type _strings;

        /// <summary>
        /// The ResourceManager base is built with its parameterless constructor, so it has no base
        /// name and no resource files. Only the GetString overrides below return text.
        /// </summary>
        public PropertyResourceManager(System.Type strings) => _strings = strings;

        /// <summary>
        /// The culture argument is ignored, unlike System.Resources.ResourceManager, which picks a
        /// culture's resource set and falls back through parent cultures. Here every culture gets
        /// the same English text. Each call reads all public static string properties of the type
        /// by reflection. It returns the value of the property whose name matches, or else the
        /// value of a property whose text equals the name, so "ArtifactFooter_Button_Export" and
        /// "Export" both give "Export". A name that matches nothing gives null, as in
        /// ResourceManager. A null name also gives null here, where ResourceManager throws
        /// ArgumentNullException.
        /// </summary>
        public override string GetString(string name, System.Globalization.CultureInfo culture)
        {
            var strings = _strings.GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string))
                .Select(p => new { p.Name, Value = (string)p.GetValue(null) })
                .ToList();
            return strings.FirstOrDefault(s => s.Name == name)?.Value ?? strings.FirstOrDefault(s => s.Value == name)?.Value;
        }

        /// <summary>
        /// ResourceManager's one-argument GetString uses the current UI culture. This one passes
        /// null, which the overload above ignores anyway.
        /// </summary>
        public override string GetString(string name) => GetString(name, null);
    }
}
