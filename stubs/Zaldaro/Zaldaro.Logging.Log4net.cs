// Stand-in for Zaldaro.Logging.Log4net: only the members src/ uses.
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
