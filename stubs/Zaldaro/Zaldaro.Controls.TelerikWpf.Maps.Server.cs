// Stand-in for Zaldaro.Controls.TelerikWpf.Maps.Server: the map server's state.
namespace Zaldaro.Controls.TelerikWpf.Maps.Server
{
    public interface IMapServerStateProvider
    {
        void StartUpdateState(string serverAddress);
    }

    public class DefaultHttpClientFactory
    {
        public DefaultHttpClientFactory() { }
    }

    public class GeoLocationService : Zaldaro.Controls.TelerikWpf.Maps.Server.IGeoLocationService
    {
        public GeoLocationService(Zaldaro.Controls.TelerikWpf.Maps.Server.DefaultHttpClientFactory defaultHttpClientFactory) { }
    }

    public interface IGeoLocationService
    {
    }

    public interface IMapServerStateBuilder
    {
    }

    public interface IMapServerUrlService
    {
    }

    public class MapServerStateBuilder : Zaldaro.Controls.TelerikWpf.Maps.Server.IMapServerStateBuilder
    {
    }

    public class MapServerStateProvider : Zaldaro.Controls.TelerikWpf.Maps.Server.IMapServerStateProvider
    {
        public void StartUpdateState(string serverAddress) { }
    }

    public class MapServerUrlService : Zaldaro.Controls.TelerikWpf.Maps.Server.IMapServerUrlService
    {
    }
}
