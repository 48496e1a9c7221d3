/*
 * When the PDQ hashing setting is on, reads the configured model path and asks the Thorn
 * controller to check and update its model. When the setting is off, this step does nothing.
 */
using Zaldaro.Integrations.Thorn;
using Zaldaro.ApplicationSettings;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class ThornBootStrapper : IBootstrapper
    {
        private readonly IThornController _thornController;
        private readonly IApplicationSettings _applicationSettings;

        public ThornBootStrapper(IThornController thornController,
                                 IApplicationSettings applicationSettings
                                 )
        {
            _thornController = thornController;
            _applicationSettings = applicationSettings;
        }
        public void Bootstrap()
        {
            var enablePdqSettingValue = _applicationSettings.Get<bool>(SettingsKey.EnableThornPdqHashing);
            // The model path is read only inside this branch, so its value matters only when
            // hashing is enabled.
            if(enablePdqSettingValue)
            {
                var modelPath = _applicationSettings.Get<string>(SettingsKey.ThornPdqModelPath);
                _thornController.CheckAndUpdateModel(modelPath);
            }
        }
    }
}
