namespace Zaldaro.IEF.Examine.Updates
{
    /// <summary>
    /// Where the updater finds its base directories, client files and wyUpdate.
    /// </summary>
    public interface IUpdaterPaths
    {
        string CoreUpdateBaseDirectory { get; }
        string SyncedPluginUpdateBaseDirectory { get; }
        string CoreUpdateClientFilePath { get; }
        string SyncedPluginUpdateClientFilePath { get; }
        string WyUpdateExecutablePath { get; }
    }
}
