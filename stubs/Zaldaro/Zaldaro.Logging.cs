// Stand-in for the Zaldaro.Logging library: the program's log, written to System.Diagnostics.Trace.
using System;
using System.Diagnostics;

namespace Zaldaro.Logging
{
    public static class Logger
    {
        private static readonly System.Collections.Generic.Dictionary<string, ILogger> NamedLoggers = new System.Collections.Generic.Dictionary<string, ILogger>();
        private static ILogger _logger;

        /// <summary>After Initialize the messages go to the given logger.</summary>
        public static void Initialize(ILogger logger) => _logger = logger;
        public static void AddNamedLogger(string name, ILogger logger) => NamedLoggers[name] = logger;

        public static void Debug(string message, Exception exception = null) { if (_logger != null) _logger.Debug(message, exception); else Write("DEBUG", message, exception); }
        public static void Info(string message, Exception exception = null) { if (_logger != null) _logger.Info(message, exception); else Write("INFO", message, exception); }
        public static void Warn(string message, Exception exception = null) { if (_logger != null) _logger.Warn(message, exception); else Write("WARN", message, exception); }

        internal static void Write(string level, string message, Exception exception)
        {
            Trace.WriteLine($"{level} {message}{(exception == null ? "" : ": " + exception)}");
        }
    }

    public interface ILogger
    {
        void Error(string message, Exception exception = null);
        void Fatal(string message, Exception exception = null);
        void Warn(string message, Exception exception = null);
        void Info(string message, Exception exception = null);
        void Debug(string message, Exception exception = null);
        string CurrentLogPath { get; }
    }

    public interface ILoggerFactory
    {
        ILogger CreateLoggerForType(Type type);
        void MoveFileLoggersToDirectory(string directory, bool keepOriginal);
    }

    /// <summary>Writes to the same trace as Logger, prefixed with its category.</summary>
    public class TraceLogger : ILogger
    {
        private readonly string _category;
        public TraceLogger(string category) => _category = category;
        public void Error(string message, Exception exception = null) => Logger.Write("ERROR", _category + ": " + message, exception);
        public void Fatal(string message, Exception exception = null) => Logger.Write("FATAL", _category + ": " + message, exception);
        public void Warn(string message, Exception exception = null) => Logger.Write("WARN", _category + ": " + message, exception);
        public void Info(string message, Exception exception = null) => Logger.Write("INFO", _category + ": " + message, exception);
        public void Debug(string message, Exception exception = null) => Logger.Write("DEBUG", _category + ": " + message, exception);
        public string CurrentLogPath => null;
    }

    public class TraceLoggerFactory : ILoggerFactory
    {
        public ILogger CreateLoggerForType(Type type) => new TraceLogger(type.Name);
        public void MoveFileLoggersToDirectory(string directory, bool keepOriginal) { }
    }
}
