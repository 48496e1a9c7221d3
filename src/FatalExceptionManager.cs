/*
 * Turns an unhandled exception into a shutdown sequence: HandleFatalException marks the manager as
 * crashing, logs the exception, cancels the root token, sends telemetry, then picks a user message
 * and shows it through the dialog service on the given dispatcher. The message comes from a fixed
 * table of known failures, matched by exact exception type plus message text or stack-trace
 * content, or else from a generic message that can include the log path. Matches on the two
 * rendering stack traces also run a post-crash action that writes ForceSoftwareRendering, which
 * ExamineAssemblyInformationProvider reads when building the window title. The steps after logging
 * each catch their own exceptions, so one failing step does not stop the rest.
 */
using Zaldaro.ApplicationSettings;
using Zaldaro.Ief.Examine;
using Zaldaro.IEF.Examine.Telemetry;
using Zaldaro.Localization;
using Zaldaro.Logging;
using Zaldaro.Threading.Tasks;
using Zaldaro.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using Zaldaro.Controls.ViewModels.MessageBox;
using Zaldaro.Controls.ViewModels.Dialogs;

namespace Zaldaro.IEF.Examine
{
    /// <summary>
    /// Handles crash exceptions for Examine.
    /// </summary>
    public class FatalExceptionManager
    {
        /// <summary>
        /// Set to true when HandleFatalException starts and never reset here, so other code can
        /// read it to tell that a crash is being handled.
        /// </summary>
        public bool IsCrashing { get; private set; }

        /// <summary>
        /// Stack-trace fragments that mark rendering failures; they serve both as StackTraceContent
        /// in SPECIAL_MESSAGES and as keys of _postCrashActionMap.
        /// </summary>
        private const string RENDER_EXCEPTION_STACKTRACECONTENT = "System.Windows.Interop.HwndTarget.UpdateWindowSettings"; 
        private const string RENDER_EXCEPTION_STACKTRACECONTENT2 = "System.Windows.Media.Composition.DUCE.Channel.SyncFlush";

        /// <summary>
        /// Scanned in order and the first match wins. An entry matches only when the exception's
        /// runtime type is exactly ExceptionType (subclasses do not match) and either its message
        /// contains ExceptionMessageSubstring or its stack trace contains StackTraceContent. Titles
        /// and contents are formatted once, during static initialization, not per crash.
        /// </summary>
        private static readonly List<UserExceptionMessage> SPECIAL_MESSAGES = new List<UserExceptionMessage>
        {
            new UserExceptionMessage
            {
                ExceptionType = typeof(AccessViolationException),
                ExceptionMessageSubstring = "Attempted to read or write protected memory. This is often an indication that other memory is corrupt.",
                UserMessageTitle = string.Format(ExamineStrings.App_FatalCrash_Title, ExamineStrings.Global_Title_ProductName),
                UserMessageContent = string.Format(ZaldaroStrings.App_Crash_DellBackupAndRecovery, ExamineStrings.Global_Title_ProductName)
            },
            new UserExceptionMessage
            {
                ExceptionType = typeof(SQLiteException),
                ExceptionMessageSubstring = "database disk image is malformed",
                UserMessageTitle = string.Format(ExamineStrings.App_FatalCrash_Title, ExamineStrings.Global_Title_ProductName),
                UserMessageContent = string.Format(ZaldaroStrings.App_Crash_DatabaseCorrupted, ExamineStrings.Global_Title_ProductName)
            },
            new UserExceptionMessage
            {
                ExceptionType = typeof(COMException),
                StackTraceContent = RENDER_EXCEPTION_STACKTRACECONTENT2,
                UserMessageTitle = string.Format(ExamineStrings.App_FatalCrash_Title, ExamineStrings.Global_Title_ProductName),
                UserMessageContent = string.Format(ZaldaroStrings.App_Crash_RenderingIssue, ExamineStrings.Global_Title_ProductName)
            },
            new UserExceptionMessage
            {
                ExceptionType = typeof(Win32Exception),
                StackTraceContent = RENDER_EXCEPTION_STACKTRACECONTENT,
                UserMessageTitle = string.Format(ExamineStrings.App_FatalCrash_Title, ExamineStrings.Global_Title_ProductName),
                UserMessageContent = string.Format(ZaldaroStrings.App_Crash_RenderingIssue, ExamineStrings.Global_Title_ProductName)
            }, 
            new UserExceptionMessage
            { 
                ExceptionType = typeof(OutOfMemoryException),
                StackTraceContent = RENDER_EXCEPTION_STACKTRACECONTENT2,
                UserMessageTitle = string.Format(ExamineStrings.App_FatalCrash_Title, ExamineStrings.Global_Title_ProductName),
                UserMessageContent = string.Format(ZaldaroStrings.App_Crash_RenderingIssue, ExamineStrings.Global_Title_ProductName)
            }
        };

        /// <summary>
        /// Keyed by a StackTraceContent value; the action runs when a table entry with that content
        /// is chosen. Both keys added in the constructor turn on forced software rendering.
        /// </summary>
        private readonly Dictionary<string, Action> _postCrashActionMap;

        private readonly ITelemetryCapture _telemetryCapture;
        private readonly ILogger _logger;
        private readonly IDialogService _dialogService;
        private readonly ICancellationTokenSource _rootCancellationTokenSource;
        private readonly IApplicationSettings _applicationSettings;

        public FatalExceptionManager(ITelemetryCapture telemetryCapture, ILogger logger, IDialogService dialogService, ICancellationTokenSource rootCancellationTokenSource, IApplicationSettings applicationSettings)
        {
            Contract.RequireNotNull(telemetryCapture, nameof(telemetryCapture));
            Contract.RequireNotNull(logger, nameof(logger));
            Contract.RequireNotNull(dialogService, nameof(dialogService));
            Contract.RequireNotNull(rootCancellationTokenSource, nameof(rootCancellationTokenSource));
            Contract.RequireNotNull(applicationSettings, nameof(applicationSettings));

            IsCrashing = false;
            _telemetryCapture = telemetryCapture;
            _logger = logger;
            _dialogService = dialogService;
            _rootCancellationTokenSource = rootCancellationTokenSource;
            _applicationSettings = applicationSettings;

            _postCrashActionMap = new Dictionary<string, Action>();

            _postCrashActionMap.Add(RENDER_EXCEPTION_STACKTRACECONTENT, () => {
                UpdateForceSoftwareRenderingSetting();
            });
            _postCrashActionMap.Add(RENDER_EXCEPTION_STACKTRACECONTENT2, () => {
                UpdateForceSoftwareRenderingSetting();
            });
        }

        /// <summary>
        /// Order matters: the crash flag and token cancellation come first, so background work can
        /// stop while telemetry is sent and the message is built. isTerminating and userId are only
        /// passed on to telemetry.
        /// </summary>
        public void HandleFatalException(Exception exception, Dispatcher dispatcher, Boolean isTerminating, Guid userId)
        {
            IsCrashing = true;

            // Unlike the steps after it, this call is not wrapped in a try, so an exception here
            // skips cancellation, telemetry and the dialog.
            _logger.Fatal("The application experienced an uncaught exception.", exception);

            CancelRootTokenSource();

            CaptureTelemetryReport(exception, isTerminating, userId);

            MessageBoxViewModel messageBoxViewModel = GetUserMessageForException(exception);

            ShowUserMessage(dispatcher, messageBoxViewModel);
        }

        /// <summary>
        /// A failure while cancelling is logged at debug level and swallowed so crash handling
        /// continues.
        /// </summary>
        private void CancelRootTokenSource()
        {
            try
            {
                _rootCancellationTokenSource.Cancel();
            }
            catch (Exception e)
            {
                _logger.Debug("Exception while cancelling root token source.", e);
            }
        }

        /// <summary>
        /// ReportException runs before FinishTelemetry; if it throws, FinishTelemetry is skipped
        /// and the error is only logged.
        /// </summary>
        private void CaptureTelemetryReport(Exception exception, bool isTerminating, Guid userId)
        {
            if (_telemetryCapture != null)
            {
                try
                {
                    _telemetryCapture.ReportException(exception, isTerminating, userId);
                    _telemetryCapture.FinishTelemetry();
                }
                catch (Exception e)
                {
                    _logger.Debug("Exception while finalizing telemetry.", e);
                }
            }
        }

        private void ShowUserMessage(Dispatcher dispatcher, MessageBoxViewModel messageBoxViewModel)
        {
            try
            {
                // Dispatcher.Invoke runs the lambda on the dispatcher's thread and waits for it,
                // so a caller on another thread can still show the dialog. A null dispatcher
                // throws here and ends up in the catch below.
                dispatcher.Invoke(() =>
                {
                    _dialogService?.ShowMessageBox(messageBoxViewModel);
                });
            }
            catch (Exception e)
            {
                _logger.Error("Unable to show crash dialog.", e);
            }
        }

        /// <summary>
        /// Example: a COMException whose stack trace contains the SyncFlush fragment fails the type
        /// test for the first two entries and matches the third; its message substring is unset, so
        /// only the stack-trace test applies. That entry's action then sets ForceSoftwareRendering
        /// and the rendering-issue message is returned. A null exception, no match, or any
        /// exception while matching (such as a null StackTrace on an exception that was never
        /// thrown) falls back to the default message.
        /// </summary>
        private MessageBoxViewModel GetUserMessageForException(Exception exception)
        {
            try
            {
                if (exception != null)
                {
                    foreach (var message in SPECIAL_MESSAGES)
                    {
                        if (exception.GetType() == message.ExceptionType)
                        {
                            if ((!String.IsNullOrEmpty(message.ExceptionMessageSubstring) && exception.Message.Contains(message.ExceptionMessageSubstring)) ||
                                (!String.IsNullOrEmpty(message.StackTraceContent) && exception.StackTrace.Contains(message.StackTraceContent)))
                            {
                                // The post-crash action runs as a side effect of choosing the
                                // message, before the dialog is shown. If it throws, the empty
                                // catch below drops the special message and the default one is
                                // used instead.
                                if (!String.IsNullOrEmpty(message.StackTraceContent) && _postCrashActionMap.ContainsKey(message.StackTraceContent))
                                {
                                    _postCrashActionMap[message.StackTraceContent].Invoke();
                                }

                                return new MessageBoxViewModel
                                {
                                    Title = message.UserMessageTitle,
                                    Content = message.UserMessageContent
                                };
                            }
                        }
                    }
                }
            }
            catch (Exception) { }

            return GetUserDefaultMessage();
        }

        /// <summary>
        /// Writes true under the same key that GetWindowTitle reads to add the software-rendering
        /// suffix.
        /// </summary>
        private void UpdateForceSoftwareRenderingSetting()
        {
            _applicationSettings.Set(SettingsKey.ForceSoftwareRendering, true);
        }

        /// <summary>
        /// With no current log path, path stays empty, so the second slot of the content is filled
        /// with nothing and TrimEnd removes the trailing whitespace left around it.
        /// </summary>
        private MessageBoxViewModel GetUserDefaultMessage()
        {
            string path = string.Empty;

            if (!string.IsNullOrEmpty(_logger.CurrentLogPath))
            {
                path = string.Format(ExamineStrings.App_FatalCrash_LogPath, _logger.CurrentLogPath);
            }

            return new MessageBoxViewModel
            {
                Title = string.Format(ExamineStrings.App_FatalCrash_Title, ExamineStrings.Global_Title_ProductName),
                Content = string.Format(ExamineStrings.App_FatalCrash_Content, ExamineStrings.Global_Title_ProductName, path).TrimEnd()
            };
        }

        /// <summary>
        /// One row of SPECIAL_MESSAGES. Each entry sets either ExceptionMessageSubstring or
        /// StackTraceContent; the unset one stays null and is skipped by the IsNullOrEmpty checks.
        /// </summary>
        private struct UserExceptionMessage
        {
            public Type ExceptionType { get; set; }

            public string ExceptionMessageSubstring { get; set; }

            public string UserMessageTitle { get; set; }

            public string UserMessageContent { get; set; }

            /// <summary>
            /// Also serves as the lookup key into _postCrashActionMap.
            /// </summary>
            public string StackTraceContent { get; set; }
        }
    }
}
