// Stand-in for the Examine logging set-up: its loggers write to the program's trace (see Zaldaro.Logging).
using System.Reflection;
using Zaldaro.Logging;

namespace Zaldaro.Examine.Logging
{
    public class ExamineLoggingConfigurator
    {
        public ExamineLoggingConfigurator(Assembly assembly)
        {
        }

        public void ConfigureDiscUtils(string logPath) { }
        public void LoadFromAppConfig(string configFile) { }
        public ILoggerFactory BuildFactory() => new TraceLoggerFactory();
    }

    public interface IExamineLogger
    {
    }
}
