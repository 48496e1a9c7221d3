// Stand-in for DiscUtils.Plugins: the DiscUtils plug-in loader; no plug-in is shipped, so it registers nothing.
namespace DiscUtils.Plugins
{
    public class DiscUtilsDynamicPluginsModule : Autofac.Module
    {
        public DiscUtilsDynamicPluginsModule(System.Guid[] pluginIds) { }
    }
}
