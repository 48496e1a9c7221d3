/*
 * Turns the startup arguments into command line parameters, then validates them before returning.
 * If a case path is given, it must be an existing folder and pass schema validation. On each
 * failure the method writes a console line, shows a message box, requests shutdown and returns
 * null, so callers must handle a null result.
 */
using System;
using System.IO;
using Zaldaro.Analysis.DataProviders.Startup;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Controls.ViewModels.MessageBox;
using Zaldaro.IEF.Examine;
using Zaldaro.Io.Files;
using Zaldaro.Localization;
using Zaldaro.Logging;
using Zaldaro.Manager.Schema;

namespace Zaldaro.IEF.Examine.AppStartup
{
    public class CommandLineParameterProvider : ICommandLineParameterProvider
    {
        private readonly string[] _startupArgs;
        private readonly IIefExamineApp _iefExamineApp;
        private readonly IDialogService _dialogService;
        private readonly IFileManager _fileManager;
        private readonly ISchemaValidator _schemaValidator;
        private readonly IShutdownWrapper _shutdownWrapper;

        public CommandLineParameterProvider(string[] startupArgs,
            IIefExamineApp iefExamineApp,
            IDialogService dialogService,
            IFileManager fileManager,
            ISchemaValidator schemaValidator,
            IShutdownWrapper shutdownWrapper)
        {
            _startupArgs = startupArgs;
            _iefExamineApp = iefExamineApp;
            _dialogService = dialogService;
            _fileManager = fileManager;
            _schemaValidator = schemaValidator;
            _shutdownWrapper = shutdownWrapper;
        }

        public ICommandLineParameters ParseCommandLineParameters()
        {
            // The return value reports validity and the parsed parameters come back through the
            // out variable. cliParams may still be null, hence the null-conditional checks below.
            var isValid = _iefExamineApp.ParseArguments(_startupArgs, _fileManager, out var cliParams);

            if (!isValid)
            {
                Console.WriteLine("Invalid arguments");
                MessageBoxViewModel messageBoxVM = new MessageBoxViewModel()
                {
                    Content = ExamineStrings.CommandLine_InvalidArguments,
                    Title = string.Format(ExamineStrings.App_FatalCrash_Title, ExamineStrings.Global_Title_ProductName)
                };
                _dialogService.ShowMessageBox(messageBoxVM);
                // Shutdown is only requested here; returning null is what signals the failure to
                // the caller.
                _shutdownWrapper.Shutdown();
                return null;
            }

            // A case path that is not an existing directory stops startup here, before any schema
            // check.
            if (cliParams?.CasePath != null &&
               !Directory.Exists(cliParams.CasePath))
            {
                Console.WriteLine("The case folder provided does not exist: '{0}'", cliParams.CasePath);
                MessageBoxViewModel messageBoxVM = new MessageBoxViewModel()
                {
                    Content = ExamineStrings.CommandLine_InvalidCasePath,
                    Title = string.Format(ExamineStrings.App_FatalCrash_Title, ExamineStrings.Global_Title_ProductName)
                };
                _dialogService.ShowMessageBox(messageBoxVM);
                _shutdownWrapper.Shutdown();
                return null;
            }

            // Schema validation runs only for a case folder that exists.
            if (cliParams?.CasePath != null &&
                Directory.Exists(cliParams.CasePath))
            {
                var schemaStatus = _schemaValidator.GetSchemaValidationStatus(cliParams.CasePath);

                // Ok and NotPreviouslyOpenedWithExamine both let startup continue; every other
                // status is fatal.
                switch(schemaStatus)
                {
                    case SchemaValidationStatus.Ok:
                        break;
                    case SchemaValidationStatus.NotPreviouslyOpenedWithExamine:
                        break;
                    default:
                        // Maps each known failing status to its own message; any status not listed
                        // falls back to the generic open-case error. For example, CaseNotFound
                        // maps to the not-found dialog text.
                        string message = schemaStatus switch
                            {
                                SchemaValidationStatus.SchemaTooOld => ExamineStrings.CaseOptimization_CLI_CaseTooOld_Error,
                                SchemaValidationStatus.SchemaTooNew => ExamineStrings.OpenCase_ErrorCaseTooNew_Message,
                                SchemaValidationStatus.FailedToValidateSchema => ExamineStrings.OpenCase_Error_GuidCaseCouldNotBeOpened,
                                SchemaValidationStatus.CaseNotFound => ExamineStrings.OpenCaseDialog_NotFound,
                                SchemaValidationStatus.SqliteError => ExamineStrings.OpenCaseDialog_SqliteError,
                                _ => ExamineStrings.OpenCaseDialog_Error
                            };
                        // Only FailedToValidateSchema uses the open-case error title. Every other
                        // failing status uses the case optimization title, and both titles are
                        // formatted with the product name.
                        string title = schemaStatus == SchemaValidationStatus.FailedToValidateSchema ? ExamineStrings.OpenCase_Error_Title : ExamineStrings.CaseOptimization_Title;
                        Console.WriteLine(message);
                        MessageBoxViewModel messageBoxVM = new MessageBoxViewModel()
                        {
                            Content = message,
                            Title = string.Format(title, ExamineStrings.Global_Title_ProductName)
                        };
                        _dialogService.ShowMessageBox(messageBoxVM);
                        _shutdownWrapper.Shutdown();
                        return null;

                }
            }

            // Reached when the arguments are valid and either no case path was given or its schema
            // status is Ok or NotPreviouslyOpenedWithExamine.
            return cliParams;
        }
    }
}
