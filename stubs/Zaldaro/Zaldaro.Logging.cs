// Stand-in for the Zaldaro.Logging library: the program's log, written to System.Diagnostics.Trace and, once the file
// loggers have been moved to a folder, to one log file there.
using System;
using System.Diagnostics;
using System.IO;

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

        internal static string Write(string level, string message, Exception exception)
        {
            var line = $"{level} {message}{(exception == null ? "" : ": " + exception)}";
            Trace.WriteLine(line);
            return line;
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

    /// <summary>Writes to the same trace as Logger, prefixed with its category, and to its factory's log file.</summary>
    public class TraceLogger : ILogger
    {
        private readonly string _category;
        private readonly TraceLoggerFactory _factory;
        public TraceLogger(string category) => _category = category;
        internal TraceLogger(string category, TraceLoggerFactory factory) : this(category) => _factory = factory;
        public void Error(string message, Exception exception = null) => Write("ERROR", message, exception);
        public void Fatal(string message, Exception exception = null) => Write("FATAL", message, exception);
        public void Warn(string message, Exception exception = null) => Write("WARN", message, exception);
        public void Info(string message, Exception exception = null) => Write("INFO", message, exception);
        public void Debug(string message, Exception exception = null) => Write("DEBUG", message, exception);
        public string CurrentLogPath => _factory?.LogPath;

        private void Write(string level, string message, Exception exception)
        {
            var line = Logger.Write(level, _category + ": " + message, exception);
            _factory?.WriteToFile(line);
        }
    }

    /// <summary>
    /// Its loggers write to the trace; given a file name, once the file loggers are moved to a folder they also append
    /// their lines to that file there.
    /// </summary>
    public class TraceLoggerFactory : ILoggerFactory
    {
        private readonly string _logFileName;
        private readonly object _fileLock = new object();

        public TraceLoggerFactory() { }
        internal TraceLoggerFactory(string logFileName) => _logFileName = logFileName;

        internal string LogPath { get; private set; }

        public ILogger CreateLoggerForType(Type type) => new TraceLogger(type.Name, this);

        public void MoveFileLoggersToDirectory(string directory, bool keepOriginal)
        {
            if (_logFileName != null)
                LogPath = Path.Combine(directory, _logFileName);
        }

        internal void WriteToFile(string line)
        {
            if (LogPath == null)
                return;
            lock (_fileLock)
                File.AppendAllText(LogPath, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {line}{Environment.NewLine}");
        }
    }
}
