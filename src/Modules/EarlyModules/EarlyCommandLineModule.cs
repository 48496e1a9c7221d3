/*
 * Registers singleton core services that need no app-config settings, and brings the process
 * arguments into the container so command-line parsing happens inside it. The arguments given to
 * the constructor go to CommandLineParameterProvider. ICommandLineParameters is produced by
 * resolving that provider and calling ParseCommandLineParameters, so parsing runs once, on the
 * first resolution of ICommandLineParameters.
 */
using Autofac;
using Autofac.Core;
using Zaldaro.Io.Files;
using Zaldaro.IEF.Examine.AppStartup;
using Zaldaro.Data.Sqlite.Utilities;
using Zaldaro.Analysis.DataProviders.Startup;
using Zaldaro.Manager.Schema;

namespace Zaldaro.IEF.Examine.Modules.EarlyModules
{
    /// <summary>
    /// This module sets up the core application components that don't rely on any settings or setup in
    /// the app config file.
    /// </summary>
    class EarlyCommandLineModule : Module
    {
        private readonly string[] _args;

        public EarlyCommandLineModule(string[] args)
        {
            _args = args;
        }

        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<FileManager>()
                .As<IFileManager>()
                .SingleInstance();

            // OnActivating runs InitializeExternals before the app instance reaches its first
            // consumer; as a singleton, this happens once per container.
            builder.RegisterType<IefExamineApp>()
                .As<IIefExamineApp>()
                .SingleInstance()
                .OnActivating(e => e.Instance.InitializeExternals());

            builder.RegisterType<ShutdownWrapper>()
                .As<IShutdownWrapper>()
                .SingleInstance();

            builder.RegisterType<SqliteSchemaInspectorFactory>()
                .As<ISqliteSchemaInspectorFactory>()
                .SingleInstance();

            builder.RegisterType<SchemaValidator>()
                .As<ISchemaValidator>()
                .SingleInstance();

            builder.RegisterType<CommandLineParameterProvider>()
                .As<ICommandLineParameterProvider>()
                .WithParameter((pi, ctx) => pi.ParameterType == typeof(string[]), (pi, ctx) => _args)
                .SingleInstance();

            builder.Register(c =>
                {
                    var provider = c.Resolve<ICommandLineParameterProvider>();
                    return provider.ParseCommandLineParameters();
                })
                .As<ICommandLineParameters>()
                .SingleInstance();
        }
    }
}
