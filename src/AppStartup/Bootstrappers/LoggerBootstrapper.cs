using System;
using System.Reflection;
using Microsoft.VisualBasic.Devices;
using Zaldaro.Logging;


namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    /// <summary>
    /// Initializes global release instance of ILogger for Logger Api.
    /// </summary>
    public class LoggerBootstrapper : IBootstrapper
    {
        private readonly ILogger _logger;
        private readonly ILogger _tagsLogger;

        /// <summary>
        /// Initializes a new instance of the <see cref="LoggerBootstrapper"/> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="tagsLogger">The tags logger.</param>
        public LoggerBootstrapper(
            ILogger logger,
            ILogger tagsLogger)
        {
            _logger = logger;
            _tagsLogger = tagsLogger;
        }

        /// <summary>
        /// Bootstraps this instance.
        /// </summary>
        public void Bootstrap()
        {
            // The named "tags" logger is registered before the global logger is initialised.
            Logger.AddNamedLogger("tags", _tagsLogger);
            Logger.Initialize(_logger);
        }

        /// <summary>
        /// Logs app version, OS and physical memory in bytes; Bootstrap does not call it.
        /// </summary>
        private void LogStartupVariables()
        {
            Logger.Info($"Application: {AppDomain.CurrentDomain.FriendlyName} \t Version: {Assembly.GetExecutingAssembly().GetName().Version}", null);
            Logger.Info($"OS: {Environment.OSVersion} \t 64-bit: {Environment.Is64BitOperatingSystem}", null);
            var physicalMemory = new ComputerInfo().TotalPhysicalMemory;
            Logger.Info($"Physical Memory: {physicalMemory} bytes", null);
        }
    }
}
