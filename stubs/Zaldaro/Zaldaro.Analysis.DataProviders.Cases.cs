// Stand-in for Zaldaro.Analysis.DataProviders.Cases: the open case.
using System;

namespace Zaldaro.Analysis.DataProviders.Cases
{
    public class CaseInfo
    {
        public Guid CaseInfoId { get; set; }
    }

    public interface ICaseContext
    {
        CaseInfo CaseInfo { get; }
        System.Collections.Generic.IEnumerable<CaseInfoAttribute> CaseInfoAttributes { get; }
    }

    public class CaseInfoAttribute
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class CaseOpenedEventArgs : System.EventArgs
    {
        public ICaseContext CaseContext { get; set; }
    }

    public interface ICaseContextDataProvider
    {
        ICaseContext CaseContext { get; }
    }

    public class CaseInfoFactory : ICaseInfoFactory
    {
    }

    public class CaseOpenedMessageBusClient : global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class CaseScanMessageBusClient : global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class CaseSourceFactory : ICaseSourceFactory
    {
    }

    public interface ICaseInfoFactory
    {
    }

    public interface ICaseSourceFactory
    {
    }

    public interface IRecentCasesSourceProvider
    {
    }

    public class RecentCasesSourceProvider : IRecentCasesSourceProvider, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
