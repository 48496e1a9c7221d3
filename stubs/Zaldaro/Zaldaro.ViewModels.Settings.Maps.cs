// Stand-in for Zaldaro.ViewModels.Settings.Maps: the map settings.
namespace Zaldaro.ViewModels.Settings.Maps
{
    public interface IMapSettingsService
    {
        bool ConnectToOfflineMap { get; }
        string OfflineMapsAddress { get; }
    }

    public class MapSettingsService : Zaldaro.ViewModels.Settings.Maps.IMapSettingsService
    {
        public bool ConnectToOfflineMap { get; set; }
        public string OfflineMapsAddress { get; set; }
        public void Load() { }
    }
}
