// Stand-in for Zaldaro.Analysis.DataProviders.Bootstrap: where the program's executable lies.
namespace Zaldaro.Analysis.DataProviders.Bootstrap
{
    public interface IExeDirectoryProvider
    {
        string ExeDirectory { get; }
    }

    public class ExeDirectoryProvider : IExeDirectoryProvider
    {
        public string ExeDirectory { get; } = System.AppDomain.CurrentDomain.BaseDirectory;
    }
}
