// Stand-in for the program's commands (view models): only the members the program uses.
namespace Zaldaro.ViewModels.Commands
{
    public interface IWorldMapCommandFactory
    {
        Zaldaro.ViewModels.HitViews.IWorldMapViewModel WorldMapViewOption { get; set; }
    }

    public class AddNewCloudAccountCommand : System.Windows.Input.ICommand { public event System.EventHandler CanExecuteChanged { add { } remove { } } public bool CanExecute(object parameter) => false; public void Execute(object parameter) { } }
}
namespace Zaldaro.ViewModels.Commands
{
    public interface IManageExportTemplatesCommand : System.Windows.Input.ICommand { }
    public class ManageExportTemplatesCommand : IManageExportTemplatesCommand {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }
    public interface IManageColumnConfigCommand { }
    public class ManageColumnConfigCommand : IManageColumnConfigCommand { }
}
namespace Zaldaro.ViewModels.Commands
{
    public interface IOpenHitWithExternalApplicationCommandFactory { }
    public class OpenHitWithExternalApplicationCommandFactory : IOpenHitWithExternalApplicationCommandFactory
    {
        public OpenHitWithExternalApplicationCommandFactory(Zaldaro.Messaging.IMessageBus messageBus, Zaldaro.Controls.ViewModels.Dialogs.IDialogService dialogService, Zaldaro.ViewModels.Helpers.IAttachmentStreamHelper attachmentStreamHelper, System.Func<System.Collections.Generic.IEnumerable<System.Guid>, bool> ensureSourcesAvailable, Zaldaro.Analysis.Data.DataSets.ISelectedHitTracker selectedHitTracker, Zaldaro.Analysis.DataProviders.IPortableCaseTracker portableCaseTracker, Zaldaro.Analysis.DataProviders.Source.ILocateMissingSourcesService locateMissingSourcesService) { }
    }
}
namespace Zaldaro.ViewModels.Commands
{
    public class RemoveEvidenceCommand : System.Windows.Input.ICommand { public event System.EventHandler CanExecuteChanged { add { } remove { } } public bool CanExecute(object parameter) => false; public void Execute(object parameter) { } }

    public class AddNewSnapshotCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class BuildCoordinatesTableCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class BuildFullTextSearchIndexCommand : global::Zaldaro.Messaging.IMessageBusClient, global::System.Windows.Input.ICommand
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class BuildMediaExplorerMenuCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class BuildRelationshipsCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class BuildTimelineCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class CreateEvidenceSourceReportCommand : ICreateEvidenceSourceReportCommand, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class ExportChatThreadViewCommand : global::System.Windows.Input.ICommand, global::Zaldaro.Messaging.IMessageBusClient
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class ExportFileSystemCommand : global::Zaldaro.Messaging.IMessageBusClient, global::System.Windows.Input.ICommand
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class ExportRouteCommand : global::System.Windows.Input.ICommand, global::Zaldaro.Messaging.IMessageBusClient
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class ExportRouteRequestCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class FindSimilarPhotosCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public interface ICreateEvidenceSourceReportCommand
    {
    }

    public interface ILicensedRelayCommandFactory
    {
    }

    public interface ISaveDocumentsCommand
    {
    }

    public interface IShowDefaultPreviewCommand : System.Windows.Input.ICommand
    {
    }

    public interface IShowHexTextViewDialogCommandFactory
    {
    }

    public interface ISourceLinkCommandFactory
    {
    }

    public class ManageSavedFiltersCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class MergeCaseCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class MergeMetadataCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class OpenLocationInExternalAppCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class PortableCaseExportCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class RefreshCaseCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class RegistryAdvancedSearchOptionsCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class RegistrySearchNextCommend : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class RenameEvidenceCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class ReprocessCaseCommandFactory : global::Zaldaro.ViewModels.Commands.IReprocessCaseCommandFactory
    {
        public System.Windows.Input.ICommand CreateCppCommand() => new global::Zaldaro.Controls.ViewModels.RelayCommand(() => { });
        public System.Windows.Input.ICommand CreateAddNewEvidenceCommand() => new global::Zaldaro.Controls.ViewModels.RelayCommand(() => { });
        public System.Windows.Input.ICommand CreateAddProjectVicCommand() => new global::Zaldaro.Controls.ViewModels.RelayCommand(() => { });
    }

    public class SaveDocumentsCommand : ISaveDocumentsCommand
    {
    }

    public class ShowDefaultPreviewCommand : IShowDefaultPreviewCommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class ShowHexTextViewDialogCommandFactory : IShowHexTextViewDialogCommandFactory
    {
    }

    public class ShowMobileViewMoreInformationDialogCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class UpdateHashSetsCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class ViewExportSummaryCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class ViewFileSystemCommentsCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class ViewFileSystemTagCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class ViewMediaTagCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class ViewScanSummaryCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }
}
namespace Zaldaro.ViewModels.Commands
{
    public interface ILocateSourceCommand { }

    public interface IReprocessCaseCommandFactory
    {
        System.Windows.Input.ICommand CreateCppCommand();
        System.Windows.Input.ICommand CreateAddNewEvidenceCommand();
        System.Windows.Input.ICommand CreateAddProjectVicCommand();
    }

    public interface IBuildEmailExplorerCommand : System.Windows.Input.ICommand
    {
    }

    public interface IArtifactExportWizardCommand : System.Windows.Input.ICommand
    {
    }

    public class LicensedRelayCommandFactory : ILicensedRelayCommandFactory
    {
        public LicensedRelayCommandFactory(global::Zaldaro.Features.IFeature feature, global::Zaldaro.Messaging.IEventHandlerRunner eventHandlerRunner, global::Zaldaro.Analysis.DataProviders.IPortableCaseTracker portableCaseTracker) { }
    }
}
