// Stand-in for the Zaldaro.Analysis.DataProviders.Startup library: the parsed command line of the program.
namespace Zaldaro.Analysis.DataProviders.Startup
{
    public enum LaunchMode
    {
        Default,
        FileSystem
    }

    public interface ICommandLineParameters
    {
        string CasePath { get; }
        LaunchMode Mode { get; }
        bool DisableAEServer { get; }
        bool IsPortableCase { get; }
    }

    public class CommandLineParameters : ICommandLineParameters
    {
        public CommandLineParameters(string casePath, LaunchMode mode, bool disableAEServer = false, bool isPortableCase = false)
        {
            CasePath = casePath;
            Mode = mode;
            DisableAEServer = disableAEServer;
            IsPortableCase = isPortableCase;
        }

        public string CasePath { get; }
        public LaunchMode Mode { get; }
        public bool DisableAEServer { get; }
        public bool IsPortableCase { get; }
    }

    public interface ICommandLineParameterProvider
    {
        /// <summary>Returns the parameters, or null when they cannot be used.</summary>
        ICommandLineParameters ParseCommandLineParameters();
    }
}
