/*
 * Contract with an InitializeExternals step and an argument parser that reports success as a bool
 * and returns the parsed CommandLineParameters through an out argument, using the given file
 * manager.
 */
using Zaldaro.Analysis.DataProviders.Startup;
using Zaldaro.Io.Files;

namespace Zaldaro.IEF.Examine
{
    public interface IIefExamineApp
    {
        void InitializeExternals();
        bool ParseArguments(string[] args, IFileManager fileManager,
            out CommandLineParameters parameters);
    }
}
