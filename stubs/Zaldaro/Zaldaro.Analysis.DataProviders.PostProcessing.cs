// Stand-in for Zaldaro.Analysis.DataProviders.PostProcessing: the program's own job reporters.
using System.Collections.Generic;
using Zaldaro.Jobs;

namespace Zaldaro.Analysis.DataProviders.PostProcessing
{
    public interface ICustomJobReporterProvider
    {
        IEnumerable<IJobProgressReporter> CustomReporters { get; }
    }
}
namespace Zaldaro.Analysis.DataProviders.PostProcessing
{
    public class RemoveEvidenceJobController : Zaldaro.Messaging.IMessageBusClient
    {
        public RemoveEvidenceJobController(Zaldaro.Messaging.IMessageBus messageBus, System.Func<string, System.Threading.Tasks.Task> openCase, Zaldaro.Messaging.IEventHandlerRunner eventHandlerRunner) { }
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
    public class PostProcessingMessageBusClient : Zaldaro.Messaging.IMessageBusClient { public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { } public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { } }
    public class CustomJobReporterProvider : ICustomJobReporterProvider
    {
        public System.Collections.Generic.IEnumerable<Zaldaro.Jobs.IJobProgressReporter> CustomReporters => System.Linq.Enumerable.Empty<Zaldaro.Jobs.IJobProgressReporter>();
    }
    public interface IBuildEmailExplorerProgressDetailsReporter { }
    public interface IJobArgsFactoryProvider
    {
        object ContextSetBeginJobs { get; }
    }
    public class JobArgsFactoryProvider : IJobArgsFactoryProvider
    {
        public object ContextSetBeginJobs => null;
    }
    public class ProcessJobMessageBusTrigger<T> : Zaldaro.Messaging.IMessageBusClient
    {
        public ProcessJobMessageBusTrigger(Zaldaro.Analysis.DataProviders.Cases.ICaseContextDataProvider caseContextDataProvider, Zaldaro.Messaging.IMessageBus messageBus, object beginJobs) { }
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
