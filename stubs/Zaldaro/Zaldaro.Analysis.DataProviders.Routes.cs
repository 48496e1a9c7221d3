// Stand-in for Zaldaro.Analysis.DataProviders.Routes: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Analysis.DataProviders.Routes
{
    public interface IRouteCalculator
    {
    }

    public interface IRouteColorProvider
    {
    }

    public interface IRouteContextProvider
    {
    }

    public interface IRouteContextService
    {
    }

    public interface IRouteProvider
    {
    }

    public interface IRouteSelectionTracker
    {
    }

    public interface IRouteSettingsFactory
    {
    }

    public interface IRoutesService
    {
    }

    public interface IToggleRouteSelectedStateCommand
    {
    }

    public class RouteCalculator : Zaldaro.Analysis.DataProviders.Routes.IRouteCalculator
    {
    }

    public class RouteColorProvider : Zaldaro.Analysis.DataProviders.Routes.IRouteColorProvider
    {
    }

    public class RouteContextProvider : Zaldaro.Analysis.DataProviders.Routes.IRouteContextProvider
    {
    }

    public class RouteContextService : Zaldaro.Analysis.DataProviders.Routes.IRouteContextService, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class RouteProvider : Zaldaro.Analysis.DataProviders.Routes.IRouteProvider
    {
    }

    public class RouteSelectionTracker : Zaldaro.Analysis.DataProviders.Routes.IRouteSelectionTracker
    {
    }

    public class RouteSettingsFactory : Zaldaro.Analysis.DataProviders.Routes.IRouteSettingsFactory
    {
    }

    public class RoutesService : Zaldaro.Analysis.DataProviders.Routes.IRoutesService
    {
    }

    public class ToggleRouteSelectedStateCommand : Zaldaro.Analysis.DataProviders.Routes.IToggleRouteSelectedStateCommand
    {
    }
}
