// Stand-in for the Zaldaro.Analysis.DataProviders.Startup library: the parsed command line of the program.
namespace Zaldaro.Analysis.DataProviders.Startup
{
    public enum LaunchMode
    {
        Default,
        FileSystem
    }

    public interface ICommandLineParameters
    {
        string CasePath { get; }
        LaunchMode Mode { get; }
        bool DisableAEServer { get; }
        bool IsPortableCase { get; }
    }

    public class CommandLineParameters : ICommandLineParameters
    {
        public CommandLineParameters(string casePath, LaunchMode mode, bool disableAEServer = false, bool isPortableCase = false)
        {
            CasePath = casePath;
            Mode = mode;
            DisableAEServer = disableAEServer;
            IsPortableCase = isPortableCase;
        }

        public string CasePath { get; }
        public LaunchMode Mode { get; }
        public bool DisableAEServer { get; }
        public bool IsPortableCase { get; }
    }

    public interface ICommandLineParameterProvider
    {
        /// <summary>Returns the parameters, or null when they cannot be used.</summary>
        ICommandLineParameters ParseCommandLineParameters();
    }
}
namespace Zaldaro.Analysis.DataProviders.Startup
{
    public interface IStartupTagSyncingHelper { }
    public class StartupTagSyncingHelper : IStartupTagSyncingHelper { }

    public class CaseStartupManager : ICaseStartupManager
    {
    }

    public class CollectLogsCommand : global::System.Windows.Input.ICommand, global::Zaldaro.Messaging.IMessageBusClient
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class EncodingProvider : IEncodingProvider
    {
    }

    public interface ICaseStartupManager
    {
    }

    public interface IEncodingProvider
    {
    }

    public interface IStartupSendEventsService
    {
    }

    public interface IStartupTempFolderLoggingHelper
    {
    }

    public interface IStartupValidateSchemaHelper
    {
    }

    public class StartupSendEventsService : IStartupSendEventsService
    {
    }

    public class StartupValidateSchemaHelper : IStartupValidateSchemaHelper
    {
    }

    public class StartupTempFolderLoggingHelper : IStartupTempFolderLoggingHelper
    {
        public StartupTempFolderLoggingHelper(global::Zaldaro.Messaging.IEventHandlerRunner eventHandlerRunner, global::Zaldaro.Controls.ViewModels.Dialogs.IDialogService dialogService,
            global::Zaldaro.ApplicationSettings.IAppSettingsGlobalDataStoreFactory folders, global::Zaldaro.Analysis.DataProviders.TempFiles.ITempFileHelper tempFileHelper,
            global::Zaldaro.Examine.Logging.IExamineLogger defaultLogger, global::Zaldaro.Logging.ILogger tagsLogger) { }
    }
}
