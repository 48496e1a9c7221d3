// Stand-in for the Copilot view model helpers: only the members the program uses.
namespace Zaldaro.ViewModels.Copilot.Common.Helpers
{
    public interface ICopilotPictureFactory { }
    public class CopilotPictureFactory : ICopilotPictureFactory { }
    public interface ICopilotWebHelper { }
    public class CopilotWebHelper : ICopilotWebHelper { }
    public interface ICopilotMediaHelper { }
    public class CopilotMediaHelper : ICopilotMediaHelper { }
    public interface ICopilotSourceAvailabilityChecker { }
    public class CopilotSourceAvailabilityChecker : ICopilotSourceAvailabilityChecker
    {
        public CopilotSourceAvailabilityChecker(Zaldaro.Manager.FileSystems.ISourceStreamProviderFactory sourceStreamProviderFactory, Zaldaro.Manager.FileSystems.ISourceTreeProvider sourceTreeProvider, Zaldaro.Messaging.IEventHandlerRunner eventHandlerRunner, Zaldaro.Controls.ViewModels.Dialogs.IDialogService dialogService, Zaldaro.ViewModels.Commands.ILocateSourceCommand locateSourceCommand) { }
    }
}
