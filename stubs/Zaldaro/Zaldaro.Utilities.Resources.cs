// Stand-in for the Zaldaro resource utilities: the English text of a localized string.
using System.Globalization;
using System.Resources;

namespace Zaldaro.Utilities.Resources
{

    public static class ResourceHelper
    {
        /// <summary>
        /// The English text of a resource, found by its key or by its text in the current culture;
        /// null when the resource manager knows neither.
        /// </summary>
        public static string GetEnglishTranslation(string keyOrText, ResourceManager resourceManager)
        {
            if (keyOrText == null)
            {
                return null;
            }

            return resourceManager.GetString(keyOrText, CultureInfo.GetCultureInfo("en"));
        }
    }
}
