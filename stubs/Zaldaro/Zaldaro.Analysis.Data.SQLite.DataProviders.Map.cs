// Stand-in for Zaldaro.Analysis.Data.SQLite.DataProviders.Map: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Analysis.Data.SQLite.DataProviders.Map
{
    public class HitGeoCoordinateProvider : Zaldaro.Analysis.Data.SQLite.DataProviders.Map.IHitGeoCoordinateProvider, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public interface IHitGeoCoordinateProvider
    {
    }
}
