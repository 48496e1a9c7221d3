// Stand-in for Zaldaro.Analysis.DataProviders.DateTimeFormat (the date and time format providers and getters): only the members src/ uses.
using Zaldaro.Utilities.DateTimeFormat;
using Zaldaro.ViewModels.FilterBar;
namespace Zaldaro.Analysis.DataProviders.DateTimeFormat
{
    public class ArtifactDateTimeGetter : IDateTimeGetter
    {
    }

    public class DateTimeFormatProvider : IDateTimeFormatProvider, Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class DateTimeFormatUpdater : Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class EmailExplorerDateTimeGetter : IDateTimeGetter
    {
    }

    public class FileSystemDateTimeGetter : IDateTimeGetter
    {
    }

    public interface ICompleteHit
    {
    }
    public interface IDateTimeFragmentsValueProvider
    {
    }
    public class ManageDateTimeFormatCommand : global::Zaldaro.ViewModels.DateTimeFormat.IManageDateTimeFormatCommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class TimelineDateTimeGetter : IDateTimeGetter
    {
    }

    public class DateTimeFragmentsValueProvider : IDateTimeFragmentsValueProvider
    {
    }
}
