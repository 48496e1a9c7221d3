/*
 * Prepares startup. InitializeExternals opens and closes an in-memory SQLite connection and
 * licenses the EO PDF runtime, and ParseArguments turns the command line into
 * CommandLineParameters. The case location is found in three tiers: the directory of an argument
 * ending in Case.mfdb, then a Case.mfdb one level below a directory named by an mfex: argument,
 * then the first argument that is neither a known flag nor an mfex: URL. Mode, --no-ae and
 * --portable-case are read independently of which tier found the case.
 */
using Zaldaro.Logging;
using Zaldaro.Io.Files;
using System;
using System.Data.SQLite;
using System.IO;
using EO.Base;
using System.Linq;
using EoPdf = EO.Pdf;
using Zaldaro.Analysis.DataProviders.Startup;
using Zaldaro.Localization;

namespace Zaldaro.IEF.Examine
{
    /// <summary>
    /// Implementation of the parts of the Axiom desktop starter that relate to
    /// the application itself.
    /// </summary>
    class IefExamineApp : IIefExamineApp
    {
        private const String MODE_FLAG = "--mode=";
        private const string CASE_FILE = "Case.mfdb";
        private const string AUTOMATE_URL = "mfex:";

        //Special flag for disabling all Artifact Exchange scans on AXIOM/Examine startup
        private const string DISABLE_AE = "--no-ae";

        // flag for portable case
        private const string PORTABLE_CASE = "--portable-case";

        #region IIefExamineApp Members

        public void InitializeExternals()
        {
            InitializeSqlite();
            InitializePdfConverter();
        }

        /// <summary>
        /// Returns false with null parameters when there are five or more arguments or when a path
        /// operation throws one of the caught exceptions. No arguments yields Default mode with no
        /// case.
        /// </summary>
        public Boolean ParseArguments(string[] args, IFileManager fileManager, out CommandLineParameters parameters)
        {
            if (args.Length >= 5)
            {
                parameters = null;
                return false;
            }

            if (args.Length == 0)
            {
                parameters = new CommandLineParameters(null, LaunchMode.Default);
                return true;
            }

            string case_dir = null;
            try
            {

                // Matching is case-insensitive, so "C:\Cases\A\CASE.MFDB" yields "C:\Cases\A".
                // With no such argument, FirstOrDefault gives null and Path.GetDirectoryName(null)
                // returns null, so the next tier runs.
                case_dir = Path.GetDirectoryName(args.FirstOrDefault(a => a.EndsWith(CASE_FILE, StringComparison.InvariantCultureIgnoreCase)));
            }
            catch (ArgumentException ex)
            {
                Logger.Debug("Invalid argument", ex);
                parameters = null;
                return false;
            }
            catch (PathTooLongException ex)
            {
                Logger.Debug("Path too long", ex);
                parameters = null;
                return false;
            }


            //if the second argument was not a path to a case and it begins with the mfex: url schema, then we may have been called from web view
            var requestedCasePath = args.FirstOrDefault(a => a.StartsWith(AUTOMATE_URL, StringComparison.OrdinalIgnoreCase));
            // Strips the scheme prefix, so "mfex:C:\Cases" becomes "C:\Cases".
            requestedCasePath = requestedCasePath?.Substring(AUTOMATE_URL.Length);
            // Used only when no Case.mfdb argument was found and the remainder names an existing
            // directory.
            if (case_dir == null && requestedCasePath != null && fileManager.DirectoryExists(requestedCasePath))
            {
                //search the files of the immediate subdirectories for the case file
                try
                {
                    // Searches only the immediate subdirectories, not the directory itself or
                    // anything deeper. The name comparison is case-sensitive, unlike the first
                    // tier, and the first match in the order the file manager returns wins.
                    var subDirectoryFiles = fileManager.GetDirectories(requestedCasePath).SelectMany(d => fileManager.GetFiles(d));
                    foreach (var filePath in subDirectoryFiles)
                    {
                        if (Path.GetFileName(filePath).Equals(CASE_FILE))
                        {
                            case_dir = Path.GetDirectoryName(filePath);
                            break;
                        }
                    }

                }
                catch (ArgumentException ex)
                {
                    Logger.Debug("Invalid argument", ex);
                    parameters = null;
                    return false;
                }
                catch (DirectoryNotFoundException ex)
                {
                    Logger.Debug("Directory could not be found", ex);
                    parameters = null;
                    return false;
                }
                catch (PathTooLongException ex)
                {
                    Logger.Debug("Path too long", ex);
                    parameters = null;
                    return false;
                }
            }

            // As a last resort the first argument that is neither a flag nor an mfex: URL is used
            // as the case path.
            if (case_dir == null)
            {
                // Unlike the other tiers, this keeps the argument itself rather than its
                // directory. If every argument is a flag or mfex: URL, case_dir stays null.
                case_dir = args.FirstOrDefault(a => !a.StartsWith(MODE_FLAG, StringComparison.OrdinalIgnoreCase) && a != DISABLE_AE && a != PORTABLE_CASE && !a.StartsWith(AUTOMATE_URL, StringComparison.OrdinalIgnoreCase));
            }

            // The mode text is matched case-insensitively. When --mode= is absent, modeString is
            // null; TryParse then fails and leaves launchMode at default(LaunchMode).
            var modeString = args.FirstOrDefault(a => a.StartsWith(MODE_FLAG, StringComparison.OrdinalIgnoreCase))?.Substring(MODE_FLAG.Length);
            LaunchMode launchMode;
            Enum.TryParse(modeString, true, out launchMode);

            // Both options are exact, case-sensitive matches of the whole argument, unlike the
            // mode prefix.
            Boolean noAeOption = args.Contains(DISABLE_AE);

            Boolean portableCaseOption = args.Contains(PORTABLE_CASE);

            parameters = new CommandLineParameters(case_dir, launchMode, noAeOption, portableCaseOption);
            return true;
        }

        #endregion

        #region Initialization Methods

        /// <summary>
        /// Opening and closing a throwaway in-memory database exercises the SQLite provider during
        /// startup, so a failure to load it shows up here rather than on first case access.
        /// </summary>
        private void InitializeSqlite()
        {
            var connectionString = new SQLiteConnectionStringBuilder
            {
                DataSource = ":memory:"
            };

            using (var connection = new SQLiteConnection(connectionString.ToString()))
            {
                connection.Open();
                connection.Close();
            }
        }

        private void InitializePdfConverter()
        {
            // Sets the EO base runtime option before registering the PDF license key from
            // ExamineProductKeys.
            Runtime.EnableEOWP = true;
            EoPdf.Runtime.AddLicense(ExamineProductKeys.EO_PDF_LICENSE_KEY);
        }

        #endregion
    }
}
