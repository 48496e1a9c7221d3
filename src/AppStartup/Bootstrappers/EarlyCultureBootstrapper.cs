using Zaldaro.ApplicationSettings;
using Zaldaro.Controls.Wpf.Views.Control;
using Zaldaro.Localization;
using Zaldaro.Utilities.DateTimeFormat;
using Microsoft.Win32;
using System.Globalization;
using System.Security.Principal;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class EarlyCultureBootstrapper : IBootstrapper
    {
        /// <summary>
        /// Captured at type load, before SetCulture changes the current culture, so it keeps the
        /// machine's own date format.
        /// </summary>
        private static readonly DateTimeFormatInfo LOCAL_DATE_TIME_FORMAT = CultureInfo.CurrentCulture.DateTimeFormat;
        private readonly IApplicationSettings _applicationSettings;
        private readonly ICultureManager _cultureManager;

        public EarlyCultureBootstrapper(IApplicationSettings applicationSettings,
                                        ICultureManager cultureManager)
        {
            _applicationSettings = applicationSettings;
            _cultureManager = cultureManager;
        }

        public void Bootstrap()
        {
            // Startup Behaviour that sets the Current Language
            TimeZoneChangeController.LocalDateTimeFormat = LOCAL_DATE_TIME_FORMAT;

            
            // Get application culture setting
            var culture = _applicationSettings.Get<string>(SettingsKey.Culture);

            // read default language from registry, if present
            var defaultLanguage = Registry.GetValue(@"HKEY_CLASSES_ROOT\AXIOMEXAMINE", "DefaultLanguage", null) as string;

            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            bool isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);

            // The registry default is cleared only by an administrator, so for other users it is
            // read again on every start.
            if ( !string.IsNullOrWhiteSpace(defaultLanguage) && isAdmin)
            {
                // deleting default language key from registry
                Registry.SetValue(@"HKEY_CLASSES_ROOT\AXIOMExamine", "DefaultLanguage", string.Empty);
            }

            // check language requested is supported by examine
            // if not default to closest supported language
            // return matching CultureInfo object
            var cultureInfo = _cultureManager.CheckSupportedCulture(culture, defaultLanguage);


            // The stored setting is overwritten with the resolved culture when they differ, e.g. a
            // stored unsupported culture becomes its closest supported one.
            if (!cultureInfo.Name.Equals(culture, System.StringComparison.OrdinalIgnoreCase))
            {
                // user has asked for language which is not supported by examine
                // persist mismatch language setting, since if they change to new supported language
                // we'd revert to this language if they toggled back to un matched language first launch
                // also if they updated version of examine to support the un supported language
                _applicationSettings.Set(SettingsKey.Culture,cultureInfo.Name);
            }

            _cultureManager.SetCulture(cultureInfo);
        }
    }
}
