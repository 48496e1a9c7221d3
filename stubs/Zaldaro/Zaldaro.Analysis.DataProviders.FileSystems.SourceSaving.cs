// Stand-in for the source availability checks: only the members the program uses.
namespace Zaldaro.Analysis.DataProviders.FileSystems.SourceSaving
{
    public interface ISourceAvailabilityChecker
    {
        bool EnsureSourcesAvailable(System.Collections.Generic.IEnumerable<System.Guid> sourceIds);
    }

    public interface IRootSourceLocater
    {
        System.Threading.Tasks.Task<bool> AskLocateRootSource(Zaldaro.Axiom.Model.Case.Api.Sources.ISource rootSource);
    }

    public interface ISourceSetExpander
    {
    }

    public class RootSourceLocater : Zaldaro.Analysis.DataProviders.FileSystems.SourceSaving.IRootSourceLocater
    {
        public System.Threading.Tasks.Task<bool> AskLocateRootSource(Zaldaro.Axiom.Model.Case.Api.Sources.ISource rootSource) => default(System.Threading.Tasks.Task<bool>);
    }

    public class SourceAvailabilityChecker : Zaldaro.Analysis.DataProviders.FileSystems.SourceSaving.ISourceAvailabilityChecker
    {
        public bool EnsureSourcesAvailable(System.Collections.Generic.IEnumerable<System.Guid> sourceIds) => false;
        public SourceAvailabilityChecker(Zaldaro.Manager.FileSystems.ISourceStreamProviderFactory sourceStreamProviderFactory, Zaldaro.Manager.FileSystems.ISourceTreeProvider sourceTreeProvider, System.Func<Zaldaro.Axiom.Model.Case.Api.Sources.ISource, System.Threading.Tasks.Task<bool>> locateRootSource) { }
    }

    public class SourceSetExpander : Zaldaro.Analysis.DataProviders.FileSystems.SourceSaving.ISourceSetExpander
    {
    }

    public class SourceTreeProvider : Zaldaro.Manager.FileSystems.ISourceTreeProvider, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
