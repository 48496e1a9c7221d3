/*
 * Starts map server state updates at startup, pointing them at the offline map server when the map
 * settings ask for offline maps.
 */
using Zaldaro.ViewModels.Providers;
using Zaldaro.ViewModels.Settings.Maps;
using Zaldaro.Contracts;
using Zaldaro.Controls.TelerikWpf.Maps.Server;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class MapBootsrapper : IBootstrapper
    {
        private readonly IMapSettingsService _mapSettingsService;
        private readonly IMapServerStateProvider _mapServerProvider;

        public MapBootsrapper(IMapSettingsService mapSettingsService, IMapServerStateProvider mapServerProvider)
        {
            Contract.RequireNotNull(mapSettingsService, "mapSettingsService");
            Contract.RequireNotNull(mapServerProvider, "mapServerProvider");

            _mapSettingsService = mapSettingsService;
            _mapServerProvider = mapServerProvider;
        }

        public void Bootstrap()
        {
            // With ConnectToOfflineMap false, StartUpdateState receives null; with it true,
            // OfflineMapsAddress is passed unchanged.
            var serverAddress = _mapSettingsService.ConnectToOfflineMap ? _mapSettingsService.OfflineMapsAddress : null;
            _mapServerProvider.StartUpdateState(serverAddress);
        }
    }

}
