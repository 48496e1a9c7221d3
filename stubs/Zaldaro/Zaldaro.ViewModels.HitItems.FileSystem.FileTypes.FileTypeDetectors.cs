// Stand-in for Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors: the types the explorer, card, filter and hit view modules register and resolve.
using Zaldaro.ViewModels.ViewOptions;
namespace Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors
{
    public class ArchiveFileDetector : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileTypeDetector
    {
    }

    public class ExcelDetector : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileTypeDetector
    {
    }

    public class ExcelImageDetector : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileTypeDetector
    {
    }

    public class FileAndFolderExplorerViewModel : Zaldaro.ViewModels.Explorers.IExplorerViewModel
    {
        public Zaldaro.ViewModels.ViewOptions.IViewOption LeftNavView => NavigationViewOption;
        public FileAndFolderExplorerViewModel(Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileSystemHitItemsProvider fileSystemHitItemsProvider, Zaldaro.ViewModels.ViewOptions.INavigationViewOption navigationViewOption, System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.ViewOptions.DropdownOptions.IFileSystemViewOption> fileSystemViewOptions, Zaldaro.ViewModels.ViewOptions.IViewDropDownFactory viewDropDownFactory, Zaldaro.ViewModels.ViewOptions.DropdownOptions.DropdownViewModel dropdownViewModel, Zaldaro.ViewModels.FilterBar.IFilterBarViewModel filterBarViewModel, Zaldaro.ViewModels.Explorers.ISingleItemCardsProvider<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem> singleItemCardsProvider, Zaldaro.ViewModels.MultiItemCards.IMultiItemCardFactory<Zaldaro.Axiom.Model.Case.Api.Sources.ISource>[] multiItemCardFactory, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker2, Zaldaro.Messaging.IEventHandlerRunner eventHandlerRunner, Zaldaro.Threading.Tasks.ICancellationTokenSourceFactory cancellationTokenSourceFactory, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker interactionEventBroker3, Zaldaro.Messaging.IMessageBus messageBus) { FileSystemHitItemsProvider = fileSystemHitItemsProvider; NavigationViewOption = navigationViewOption; FileSystemViewOptions = fileSystemViewOptions; ViewDropDownFactory = viewDropDownFactory; DropdownViewModel = dropdownViewModel; FilterBarViewModel = filterBarViewModel; SingleItemCardsProvider = singleItemCardsProvider; MultiItemCardFactory = multiItemCardFactory; InteractionEventBroker = interactionEventBroker; InteractionEventBroker2 = interactionEventBroker2; EventHandlerRunner = eventHandlerRunner; CancellationTokenSourceFactory = cancellationTokenSourceFactory; InteractionEventBroker3 = interactionEventBroker3; MessageBus = messageBus; }
        public Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileSystemHitItemsProvider FileSystemHitItemsProvider { get; }
        public Zaldaro.ViewModels.ViewOptions.INavigationViewOption NavigationViewOption { get; }
        public System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.ViewOptions.DropdownOptions.IFileSystemViewOption> FileSystemViewOptions { get; }
        public Zaldaro.ViewModels.ViewOptions.IViewDropDownFactory ViewDropDownFactory { get; }
        public Zaldaro.ViewModels.ViewOptions.DropdownOptions.DropdownViewModel DropdownViewModel { get; }
        public Zaldaro.ViewModels.FilterBar.IFilterBarViewModel FilterBarViewModel { get; }
        public Zaldaro.ViewModels.Explorers.ISingleItemCardsProvider<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem> SingleItemCardsProvider { get; }
        public Zaldaro.ViewModels.MultiItemCards.IMultiItemCardFactory<Zaldaro.Axiom.Model.Case.Api.Sources.ISource>[] MultiItemCardFactory { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker2 { get; }
        public Zaldaro.Messaging.IEventHandlerRunner EventHandlerRunner { get; }
        public Zaldaro.Threading.Tasks.ICancellationTokenSourceFactory CancellationTokenSourceFactory { get; }
        public Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker InteractionEventBroker3 { get; }
        public Zaldaro.Messaging.IMessageBus MessageBus { get; }
    }

    public class FileFolderExportDirectoryHelper : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileFolderExportDirectoryHelper
    {
    }

    public class FileSystemBreadcrumb : Zaldaro.ViewModels.NavigationItems.Breadcrumb.IBreadcrumb<Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileSystemTreeNode>, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class FileSystemExplorerViewModel : Zaldaro.ViewModels.Explorers.IExplorerViewModel
    {
        public Zaldaro.ViewModels.ViewOptions.IViewOption LeftNavView => FileAndFolderExplorer.LeftNavView;
        public FileSystemExplorerViewModel(Zaldaro.ViewModels.Explorers.IExplorerViewModel fileAndFolderExplorer) { FileAndFolderExplorer = fileAndFolderExplorer; }
        public Zaldaro.ViewModels.Explorers.IExplorerViewModel FileAndFolderExplorer { get; }
    }

    public class FileSystemHitItemFactory : Zaldaro.ViewModels.HitItems.IVirtualItemFactory<Zaldaro.ViewModels.HitItems.FileSystem.IFileSystemHitItem>
    {
    }

    public class FileSystemHitItemsLoader : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileSystemHitItemsLoader, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class FileSystemHitItemsProvider : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileSystemHitItemsProvider, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class FileSystemItemContextMenuFactory : Zaldaro.ViewModels.ViewOptions.IViewOptionMenuItemFactory<Zaldaro.ViewModels.ViewOptions.DropdownOptions.IFileSystemViewOption>
    {
    }

    public class FileSystemPictureFactory : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileSystemPictureFactory
    {
    }

    public class FileSystemTree : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileSystemTree
    {
    }

    public class FileSystemTreeViewModel : Zaldaro.ViewModels.ViewOptions.INavigationViewOption, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public bool ViewIsEnabled { get; set; }
        public string ViewName { get; set; } = "File System";
        public bool IsDefaultView { get; set; }
    }

    public class FileTypeProvider : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileTypeProvider
    {
    }

    public class FileWriterFactory : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileWriterFactory
    {
    }

    public class FilesAndFoldersSaver : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFilesAndFoldersSaver
    {
    }

    public class FilesAndFoldersSaverMessageBusClient : Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class HiveDetector : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileTypeDetector
    {
    }

    public interface IFileFolderExportDirectoryHelper
    {
    }

    public interface IFileSystemHitItemsLoader
    {
    }

    public interface IFileSystemHitItemsProvider
    {
    }

    public interface IFileSystemPictureFactory
    {
    }

    public interface IFileSystemTree
    {
    }

    public interface IFileSystemTreeNode
    {
    }

    public interface IFileTypeDetector
    {
    }

    public interface IFileTypeProvider
    {
    }

    public interface IFileWriterFactory
    {
    }

    public interface IFilesAndFoldersSaver
    {
    }

    public interface ISortOrderToSorterConverter
    {
    }

    public class JsonDetector : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileTypeDetector
    {
    }

    public class PListDetector : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileTypeDetector
    {
    }

    public class PdfDetector : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileTypeDetector
    {
    }

    public class PictureDetector : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileTypeDetector
    {
    }

    public class PowerPointDetector : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileTypeDetector
    {
    }

    public class PowerPointImageDetector : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileTypeDetector
    {
    }

    public class RtfDocumentDetector : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileTypeDetector
    {
    }

    public class SqliteDatabaseDetector : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileTypeDetector
    {
    }

    public class TextDocumentDetector : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileTypeDetector
    {
    }

    public class WordDocumentDetector : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileTypeDetector
    {
    }

    public class WordImageDocumentDetector : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.IFileTypeDetector
    {
    }
}
