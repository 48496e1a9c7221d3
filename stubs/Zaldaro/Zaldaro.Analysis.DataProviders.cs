// Stand-in for the analysis data providers: only the members the program uses.
namespace Zaldaro.Analysis.DataProviders
{
    public interface IPortableCaseTracker
    {
        bool IsPortableCase { get; }
    }

    public class CaseContextDataProvider : global::Zaldaro.Analysis.DataProviders.Cases.ICaseContextDataProvider
    {
        public global::Zaldaro.Analysis.DataProviders.Cases.ICaseContext CaseContext { get; set; }
    }

    public class CasePathProvider : ICasePathProvider
    {
    }

    public class CurrentExplorerProvider : ICurrentExplorerProvider, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class DisplayItemFilterProvider : IDisplayItemFilterProvider
    {
    }

    public class DisplayItemProvider : IDisplayItemProvider
    {
    }

    public class FragmentAttachmentFactory : IFragmentAttachmentFactory
    {
    }

    public class FragmentValueDataProvider : global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class HitDataPackageFetcher : IHitDataPackageFetcher
    {
    }

    public interface ICasePathProvider
    {
    }

    public interface ICurrentExplorerProvider
    {
    }

    public interface IDisplayItemFilterProvider
    {
    }

    public interface IDisplayItemProvider
    {
    }

    public interface IFragmentAttachmentFactory
    {
    }

    public interface IHitDataPackageFetcher
    {
    }

    public interface IInstalledAppIconProvider
    {
    }

    public interface IJobTypeRunningStateProvider
    {
    }

    public interface IPortableCaseDetector
    {
    }

    public class PortableCaseDetector : IPortableCaseDetector
    {
    }

    public class PortableCaseTracker : IPortableCaseTracker
    {
        public bool IsPortableCase { get; set; }
    }

    public interface IRouteDefaultSettingsProvider
    {
    }

    public class InstalledAppIconProvider : IInstalledAppIconProvider
    {
    }

    public class JobTypeRunningStateProvider : IJobTypeRunningStateProvider, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class RouteDefaultSettingsProvider : IRouteDefaultSettingsProvider, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
