/*
 * Gives the installation a machine identifier on first start: when no MachineIdentifier setting
 * exists, a newly generated GUID is stored.
 */
using System;
using Zaldaro.ApplicationSettings;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class MachineIdentifierBootstrapper : IBootstrapper
    {
        private readonly IApplicationSettings _applicationSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="MachineIdentifierBootstrapper"/> class.
        /// </summary>
        public MachineIdentifierBootstrapper(IApplicationSettings applicationSettings)
        {
            _applicationSettings = applicationSettings;
        }


        public void Bootstrap()
        {
            // Checking for the key first keeps an identifier that is already stored, so the value
            // stays the same across later startups.
            if (!_applicationSettings.Exists(SettingsKey.MachineIdentifier))
            {
                _applicationSettings.Set(SettingsKey.MachineIdentifier, Guid.NewGuid());
            }
        }
    }
}
