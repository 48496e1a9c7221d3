// Stand-in for the exporting view models: only the members the program uses.
namespace Zaldaro.ViewModels.Exporting
{
    public interface IExportCommandParameterFactory { }
    public class ExportCommandParameterFactory : IExportCommandParameterFactory
    {
        public ExportCommandParameterFactory(Zaldaro.Export.ExportType exportType) => ExportType = exportType;

        public Zaldaro.Export.ExportType ExportType { get; }
    }
    public class ExportMessageBusClient : Zaldaro.Messaging.IMessageBusClient { public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { } public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { } }
    public interface IPathBrowserViewModelFactory { }
    public class PathBrowserViewModelFactory : IPathBrowserViewModelFactory { }
}
