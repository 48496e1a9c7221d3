// Stand-in for Zaldaro.Logging.Log4net (the log4net loggers: log collector and a named logger writing to the trace): only the members src/ uses.
namespace Zaldaro.Logging.Log4net
{
    public class LogCollectorFactory
    {
    }

    public class GenericLogger : global::Zaldaro.Logging.TraceLogger
    {
        public GenericLogger(string logFilePath, string name) : base(name) { }
    }
}
