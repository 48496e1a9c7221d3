// Stand-in for the culture manager of Zaldaro.Localization: the supported cultures, and applying one to the process.
using System;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Zaldaro.Localization.Wpf
{
    public class CultureManager : ICultureManager
    {
        private static readonly string[] SUPPORTED = { "en-US", "en-GB", "de-DE", "es-ES", "fr-FR", "ja-JP", "pt-BR", "zh-CN" };

        public CultureManager()
        {
            UserSystemCulture = CultureInfo.CurrentCulture;
        }

        public CultureInfo UserSystemCulture { get; }

        /// <summary>
        /// The requested culture (else the default language, else the user's own) if supported, else the first
        /// supported one of the same language, else en-US.
        /// </summary>
        public CultureInfo CheckSupportedCulture(string culture, string defaultLanguage)
        {
            var wanted = !string.IsNullOrWhiteSpace(culture) ? culture
                : !string.IsNullOrWhiteSpace(defaultLanguage) ? defaultLanguage
                : CultureInfo.CurrentUICulture.Name;
            var exact = SUPPORTED.FirstOrDefault(s => s.Equals(wanted, StringComparison.OrdinalIgnoreCase));
            var language = wanted.Split('-')[0];
            var sameLanguage = SUPPORTED.FirstOrDefault(s => s.StartsWith(language + "-", StringComparison.OrdinalIgnoreCase));
            return new CultureInfo(exact ?? sameLanguage ?? SUPPORTED[0]);
        }

        public void SetCulture(CultureInfo culture)
        {
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}
