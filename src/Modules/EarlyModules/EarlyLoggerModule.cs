/*
 * Builds the application's single ILoggerFactory from a logging configurator and derives one
 * app-wide ILogger from it. Logger settings come from the running process's configuration file.
 * The disc-utility log and the file loggers are placed in the trusted storage location returned by
 * IAppSettingsGlobalDataStoreFactory.
 */
using System;
using Autofac;
using Zaldaro.Model.Case.Jobs;
using Zaldaro.Examine.Logging;
using Zaldaro.Logging;
using System.IO;
using System.Reflection;
using Zaldaro.ApplicationSettings;

namespace Zaldaro.IEF.Examine.Modules.EarlyModules
{
    class EarlyLoggerModule : Autofac.Module
    {
        private const string DISCUTILS_LOG_NAME = "AXIOMExamine.IO.log";

        protected override void Load(ContainerBuilder builder)
        {
            builder.Register(c =>
                {
                    // GetEntryAssembly can return null, for example when managed code is started
                    // from unmanaged code, so the calling assembly is used instead.
                    var configurator = new ExamineLoggingConfigurator(Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly());

                    var factory = c.Resolve<IAppSettingsGlobalDataStoreFactory>();
                    var logLocation = factory.GetTrustedStorageLocation();
                    configurator.ConfigureDiscUtils(Path.Combine(logLocation, DISCUTILS_LOG_NAME));

                    var exeConfig = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                    configurator.LoadFromAppConfig(exeConfig);

                    var loggerFactory = configurator.BuildFactory();
                    loggerFactory.MoveFileLoggersToDirectory(logLocation, false);

                    return loggerFactory;
                })
                .As<ILoggerFactory>()
                .SingleInstance();

            builder.Register(c =>
                {
                    var loggerFactory = c.Resolve<ILoggerFactory>();
                    // The single shared ILogger is created for the App type, so every consumer
                    // that resolves ILogger gets that one logger.
                    return loggerFactory.CreateLoggerForType(typeof(App));
                })
                .As<ILogger>()
                .SingleInstance();
        }
    }
}
