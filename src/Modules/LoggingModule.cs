/*
 * Builds a singleton logger factory from the entry assembly, the application config file and the
 * trusted storage folder, then derives the default ILogger from it. A separate tags logger writes
 * its own file in the same folder under a key, and both loggers feed the startup temp-folder
 * helper. Resolving the default logger first builds the factory, so all file loggers end up in the
 * storage folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Input;
using Zaldaro.ApplicationSettings;
using Zaldaro.Analysis.DataProviders.Startup;
using Zaldaro.Analysis.DataProviders.TempFiles;
using Zaldaro.Axiom.Common.Diagnostics;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Examine.Logging;
using Zaldaro.Logging;
using Zaldaro.Logging.Log4net;
using Zaldaro.Messaging;
using Zaldaro.ViewModels.Commands;
using Autofac;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Loads dependencies relating to logging.
    /// </summary>
    internal class LoggingModule : Autofac.Module
    {
        /// <summary>
        /// ILogger for tags.
        /// </summary>
        public const string TagsLoggerKey = "tagsLogger";

        /// <summary>
        /// File name joined with the trusted storage location for disc-utility logging.
        /// </summary>
        private const string DISCUTILS_LOG_NAME = "AXIOMExamine.IO.log";

        private const string TAGS_LOG_NAME = "TagsLog.log";

        /// <summary>
        /// Used only as the key for the collect-logs command, so that command is found only through
        /// a keyed ICommand lookup.
        /// </summary>
        public enum LicensingCommandType
        {
            CollectLogsCommand
        }

        /// <inheritdoc/>
        protected override void Load(ContainerBuilder builder)
        {
            // Logger Factory
            builder.Register(c =>
            {
                // GetEntryAssembly can return null, for example when an unmanaged host starts the
                // process, so the calling assembly is used instead.
                var configurator = new ExamineLoggingConfigurator(Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly());

                var folders = c.Resolve<IAppSettingsGlobalDataStoreFactory>();

                string storageLocation = folders.GetTrustedStorageLocation();

                // Disc-utility logging is pointed at its file before the app config is loaded and
                // the factory is built.
                configurator.ConfigureDiscUtils(Path.Combine(storageLocation, DISCUTILS_LOG_NAME));

                string configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;

                configurator.LoadFromAppConfig(configFile);

                ILoggerFactory factory = configurator.BuildFactory();

                // The finished factory's file loggers are moved into the same storage folder.
                factory.MoveFileLoggersToDirectory(storageLocation, false);

                return factory;
            }).As<ILoggerFactory>().SingleInstance();

            builder.Register(c =>
            {
                var factory = c.Resolve<ILoggerFactory>();

                // As a singleton, every plain ILogger consumer shares this one logger named after
                // App.
                return factory.CreateLoggerForType(typeof(App));
            }).As<ILogger>().SingleInstance();

            // Misc
            builder.Register(c =>
            {
                var folders = c.Resolve<IAppSettingsGlobalDataStoreFactory>();
                string storageLocation = folders.GetTrustedStorageLocation();
                // Created directly rather than through ILoggerFactory, so its file and name are
                // set only here.
                return new GenericLogger(Path.Combine(storageLocation, TAGS_LOG_NAME), "Tags");
            }).Keyed<ILogger>(TagsLoggerKey).SingleInstance();

            builder.Register(c =>
            {
                var eventHandlerRunner = c.Resolve<IEventHandlerRunner>();
                var dialogService = c.Resolve<IDialogService>();
                var folders = c.Resolve<IAppSettingsGlobalDataStoreFactory>();
                var tempFileHelper = c.Resolve<ITempFileHelper>();
                var defaultLogger = c.Resolve<ILogger>();
                var tagsLogger = c.ResolveKeyed<ILogger>(TagsLoggerKey);
                // The cast gives null if the default logger does not implement IExamineLogger, and
                // that null is passed to the helper as is.
                return new StartupTempFolderLoggingHelper(eventHandlerRunner, dialogService, folders, tempFileHelper, defaultLogger as IExamineLogger, tagsLogger);
            })
                .As<IStartupTempFolderLoggingHelper>()
                .SingleInstance();

            // Logs Collector
            builder.RegisterType<LogCollectorFactory>().AsSelf().SingleInstance();
            // A single instance serves both the keyed ICommand and IMessageBusClient; an unkeyed
            // ICommand request does not find it.
            builder.RegisterType<CollectLogsCommand>().Keyed<ICommand>(LicensingCommandType.CollectLogsCommand).As<IMessageBusClient>().SingleInstance();
        }
    }
}
