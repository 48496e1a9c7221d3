// Stand-in for the Zaldaro.Logging library: the program's log, written to System.Diagnostics.Trace.
using System;
using System.Diagnostics;

namespace Zaldaro.Logging
{
    public static class Logger
    {
        public static void Debug(string message, Exception exception = null) => Write("DEBUG", message, exception);

        private static void Write(string level, string message, Exception exception)
        {
            Trace.WriteLine($"{level} {message}{(exception == null ? "" : ": " + exception)}");
        }
    }
}
