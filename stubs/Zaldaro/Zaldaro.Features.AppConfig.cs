// Stand-in for the feature manager built from the program's config file: appSettings "Feature:<flag>" = true/false define the flags.
using System.Collections.Generic;
using System.Configuration;

namespace Zaldaro.Features.AppConfig
{
    public class FeatureManagerFactory
    {
        private const string PREFIX = "Feature:";

        public IFeatureManager Create() => new FeatureManager(() =>
        {
            var definitions = new Dictionary<string, bool>();
            var settings = ConfigurationManager.AppSettings;
            foreach (var key in settings.AllKeys)
                if (key.StartsWith(PREFIX) && bool.TryParse(settings[key], out var enabled))
                    definitions[key.Substring(PREFIX.Length)] = enabled;
            return definitions;
        });
    }
}
