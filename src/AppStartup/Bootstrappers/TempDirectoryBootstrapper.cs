/*
 * Sets a default user temp directory on first run: when no UserTempDirectory setting exists, the
 * location that the global data store factory reports as trusted storage is saved there.
 */
using Zaldaro.ApplicationSettings;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class TempDirectoryBootstrapper : IBootstrapper
    {
        private readonly IApplicationSettings _applicationSettings;
        private readonly IAppSettingsGlobalDataStoreFactory _appSettingsGlobalDataStoreFactory;

        public TempDirectoryBootstrapper(
            IApplicationSettings applicationSettings,
            IAppSettingsGlobalDataStoreFactory appSettingsGlobalDataStoreFactory)
        {
            _applicationSettings = applicationSettings;
            _appSettingsGlobalDataStoreFactory = appSettingsGlobalDataStoreFactory;
        }

        public void Bootstrap()
        {
            // A value that is already stored is left unchanged; only an absent key receives the
            // default.
            if (!_applicationSettings.Exists(SettingsKey.UserTempDirectory))
            {
                _applicationSettings.Set(SettingsKey.UserTempDirectory, _appSettingsGlobalDataStoreFactory.GetTrustedStorageLocation());
            }
        }
    }
}
