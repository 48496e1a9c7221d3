// Stand-in for the Examine logging set-up: its loggers write to the program's trace and, once moved to a folder, to a
// log file there named after the given (entry) assembly (see Zaldaro.Logging).
using System.IO;
using System.Reflection;
using Zaldaro.Logging;

namespace Zaldaro.Examine.Logging
{
    public class ExamineLoggingConfigurator
    {
        private readonly string _logFileName;

        public ExamineLoggingConfigurator(Assembly assembly)
        {
            _logFileName = assembly.GetName().Name + ".log";
        }

        /// <summary>Creates the IO log at the given path; no disc utilities write to it here.</summary>
        public void ConfigureDiscUtils(string logPath)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(logPath));
            File.AppendAllText(logPath, string.Empty);
        }

        public void LoadFromAppConfig(string configFile) { }
        public ILoggerFactory BuildFactory() => new TraceLoggerFactory(_logFileName);
    }

    public interface IExamineLogger
    {
    }
}
