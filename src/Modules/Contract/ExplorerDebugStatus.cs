namespace Zaldaro.IEF.Examine.Modules.Contract
{
    /// <summary>
    /// Which explorers load, toggled from the Diagnostics menu while no case is open.
    /// </summary>
    public static class ExplorerDebugStatus
    {
        public static bool Dashboard { get; set; } = true;
        public static bool Artifacts { get; set; } = true;
        public static bool Connections { get; set; } = true;
        public static bool FileSystem { get; set; } = true;
        public static bool MediaExplorer { get; set; } = true;
        public static bool EmailExplorer { get; set; } = true;
        public static bool Registry { get; set; } = true;
        public static bool Timeline { get; set; } = true;
    }
}
