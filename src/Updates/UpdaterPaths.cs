/*
 * Builds the updater's directory and file paths from the application base directory. The core
 * update root is that directory's parent, and the plugin folder, both client files and the updater
 * executable sit in a fixed subfolder of that parent.
 */
using Zaldaro.Axiom.Common.Updates;
using Zaldaro.Utilities.Helpers;

namespace Zaldaro.IEF.Examine.Updates
{
    internal sealed class UpdaterPaths : IUpdaterPaths
    {
        #region IUpdaterPaths members

        /// <summary>
        /// Each property recomputes its path on every read; nothing is cached.
        /// </summary>
        public string CoreUpdateBaseDirectory =>
            PathHelper.CombinePaths(System.AppDomain.CurrentDomain.BaseDirectory, "..");

        public string SyncedPluginUpdateBaseDirectory =>
            PathHelper.CombinePaths(System.AppDomain.CurrentDomain.BaseDirectory, "..", "AXIOM Process", "ManagedPlugins");

        public string CoreUpdateClientFilePath =>
            PathHelper.CombinePaths(System.AppDomain.CurrentDomain.BaseDirectory, "..", "AXIOM Process", "client.wyc");

        public string SyncedPluginUpdateClientFilePath =>
            PathHelper.CombinePaths(System.AppDomain.CurrentDomain.BaseDirectory, "..", "AXIOM Process", "plugin_client.wyc");

        public string WyUpdateExecutablePath =>
            PathHelper.CombinePaths(System.AppDomain.CurrentDomain.BaseDirectory, "..", "AXIOM Process", "wyUpdate.exe");

        #endregion
    }
}
