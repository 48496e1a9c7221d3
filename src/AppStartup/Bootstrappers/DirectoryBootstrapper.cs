using System.IO;
using Zaldaro.Analysis.DataProviders.Bootstrap;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class DirectoryBootstrapper : IBootstrapper
    {
        private readonly IExeDirectoryProvider _exeDirectoryProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="DirectoryBootstrapper"/> class.
        /// </summary>
        public DirectoryBootstrapper(IExeDirectoryProvider exeDirectoryProvider)
        {
            _exeDirectoryProvider = exeDirectoryProvider;
        }

        /// <summary>
        /// Bootstraps this instance.
        /// </summary>
        public void Bootstrap()
        {
            // Changes the process working directory, so later relative paths resolve against the
            // executable's folder.
            Directory.SetCurrentDirectory(_exeDirectoryProvider.ExeDirectory);
        }
    }
}
