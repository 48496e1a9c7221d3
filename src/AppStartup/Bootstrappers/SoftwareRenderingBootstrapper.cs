using System.Windows.Interop;
using System.Windows.Media;
using Zaldaro.ApplicationSettings;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    /// <summary>
    /// To avoid disconnection from Remote Desktop not closing Examine
    /// </summary>
    public class SoftwareRenderingBootstrapper : IBootstrapper
    {
        private readonly IApplicationSettings _applicationSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="SoftwareRenderingBootstrapper"/> class.
        /// </summary>
        /// <param name="applicationSettings">The application settings.</param>
        public SoftwareRenderingBootstrapper(IApplicationSettings applicationSettings)
        {
            _applicationSettings = applicationSettings;
        }

        /// <summary>
        /// Bootstraps this instance.
        /// </summary>
        public void Bootstrap()
        {
            // A missing setting reads as null and leaves hardware rendering on; only an explicit
            // true switches it off.
            if (_applicationSettings.Get<bool?>(SettingsKey.ForceSoftwareRendering) == true)
            {
                // ProcessRenderMode applies to the whole process, so it must be set before windows
                // render.
                RenderOptions.ProcessRenderMode = RenderMode.SoftwareOnly;
            }
        }
    }
}
