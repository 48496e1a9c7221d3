namespace Zaldaro.IEF.Examine
{
    /// <summary>
    /// The program's version and the main window's title.
    /// </summary>
    public interface IExamineAssemblyInformationProvider
    {
        string Version { get; }

        string GetWindowTitle();
    }
}
