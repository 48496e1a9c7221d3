// Stand-in for the Zaldaro.Localization library: the program's strings, in plain English.
namespace Zaldaro.Localization
{
    public static class ExamineStrings
    {
        public static string Global_Title_ProductName => "Examine";
        public static string App_FatalCrash_Title => "{0} has encountered a problem";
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
    }
}
