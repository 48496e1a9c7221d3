// Stand-in for Zaldaro.ViewModels.FilterBar.ColumnFilterFactories (the column filter view model factories): only the members src/ uses.
namespace Zaldaro.ViewModels.FilterBar.ColumnFilterFactories
{
    public interface IColumnFilterViewModelFactory
    {
    }

    public interface IColumnFilterViewModelFactoryProvider
    {
        System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.FilterBar.ColumnFilterFactories.IColumnFilterViewModelFactory> ColumnFilterViewModelFactories { get; }
    }

    public class ArtifactColumnViewModel : Zaldaro.Messaging.IMessageBusClient, Zaldaro.ViewModels.ViewOptions.IViewOption, Zaldaro.ViewModels.ViewOptions.IArtifactSingleColumnViewOption
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public bool IsDefaultView { get; set; }
        public string ViewName { get; set; }
        public bool ViewIsEnabled { get; set; }
    }

    public class ColumnFilterTabItemFactory : Zaldaro.ViewModels.FilterBar.IColumnFilterTabItemFactory
    {
        public void Initialize() { }
    }

    public class ColumnFilterViewModelFactoryProvider : Zaldaro.ViewModels.FilterBar.ColumnFilterFactories.IColumnFilterViewModelFactoryProvider
    {
        public System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.FilterBar.ColumnFilterFactories.IColumnFilterViewModelFactory> ColumnFilterViewModelFactories { get; set; }
    }

    public class FileSystemColumnViewModel : Zaldaro.ViewModels.FilterBar.ColumnFilterFactories.IFileSystemColumnViewModel, Zaldaro.ViewModels.ViewOptions.DropdownOptions.IFileSystemViewOption, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public interface IFileSystemColumnViewModel
    {
    }

    public class MultiArtifactColumnViewModel : Zaldaro.Messaging.IMessageBusClient, Zaldaro.ViewModels.ViewOptions.IViewOption, Zaldaro.ViewModels.ViewOptions.IArtifactMultiColumnViewOption, Zaldaro.ViewModels.ViewOptions.IArtifactClassicColumnViewOption
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public bool IsDefaultView { get; set; }
        public string ViewName { get; set; }
        public bool ViewIsEnabled { get; set; }
    }
}
