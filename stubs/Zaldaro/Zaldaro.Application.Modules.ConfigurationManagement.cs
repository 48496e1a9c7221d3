// Stand-in for Zaldaro.Application.Modules.ConfigurationManagement: the application's configuration switches.
namespace Zaldaro.Application.Modules.ConfigurationManagement
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class ConfigurationAttribute : System.Attribute
    {
        public ConfigurationAttribute(string key) => Key = key;
        public string Key { get; }
    }
}
