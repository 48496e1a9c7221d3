// Stand-in for Zaldaro.Analysis.DataProviders.Media: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Analysis.DataProviders.Media
{
    public class AvailableMediaStackValueProvider : Zaldaro.Analysis.DataProviders.Media.IAvailableMediaStackValueProvider
    {
    }

    public interface IAvailableMediaStackValueProvider
    {
    }

    public interface IMediaContextProvider
    {
    }

    public interface IMediaGroupToNameProvider
    {
    }

    public interface IMediaIndexStatusProvider
    {
    }

    public interface IOptionalMediaBuilderProvider
    {
    }

    public class MediaContextProvider : Zaldaro.Analysis.DataProviders.Media.IMediaContextProvider
    {
    }

    public class MediaGroupToNameProvider : Zaldaro.Analysis.DataProviders.Media.IMediaGroupToNameProvider, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class MediaIndexStatusProvider : Zaldaro.Analysis.DataProviders.Media.IMediaIndexStatusProvider
    {
    }

    public class OptionalMediaBuilderProvider : Zaldaro.Analysis.DataProviders.Media.IOptionalMediaBuilderProvider
    {
    }
}
