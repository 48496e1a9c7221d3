/*
 * Wires the hash set storage, hash list database, integration and status view model services into
 * the Autofac container, each registered as a single instance per container. Repositories and
 * database managers that take an SQLiteConnection or IDbConnection constructor parameter receive
 * the Connection of the registered IHashSetRepositoryConnectionProvider, so they all depend on
 * that one provider. The hash list configuration reads its database path from the global
 * application settings and falls back to a default location when the setting is blank. The status
 * view model is given the settings command and scroll data that point at the product integration
 * settings view model, keyed by the constant below.
 */
using Autofac;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Analytics;
using Zaldaro.ApplicationSettings;
using Zaldaro.ApplicationSettings.Api;
using Zaldaro.Data;
using Zaldaro.Data.Sql;
using Zaldaro.Exceptions;
using Zaldaro.FileHashing.Data;
using Zaldaro.FileHashing.Data.Sql;
using Zaldaro.FileHashing.Manager;
using Zaldaro.FileHashing.Model;
using Zaldaro.Image.Categorization.Data;
using Zaldaro.Image.Categorization.Data.Sql;
using Zaldaro.Image.Categorization.Manager;
using Zaldaro.Image.Categorization.Managers;
using Zaldaro.Image.Categorization.Model;
using Zaldaro.Integrations.HashSetsManager;
using Zaldaro.Integrations.HashSetsManager.ViewModels;
using Zaldaro.Logging;
using Zaldaro.Utilities.Windows.View;
using Zaldaro.ViewModels.Integrations.HashSetsManager;
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Registers HashSets Manager-related services with the Autofac container.
    /// </summary>
    internal class HashSetsManagerModule : Module
    {
        /// <summary>
        /// Used only as the key of the SettingScrollData built for HashSetsManagerStatusViewModel
        /// at the end of Load.
        /// </summary>
        private const string CentralHashSetSettingsScrollKey = "HsmConnectButton";

        /// <summary>
        /// Adds registrations to the container.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void Load(ContainerBuilder builder)
        {
            // This provider is a single instance, so every repository below asks the same provider
            // object for its Connection. The connection is read when each consumer is first built.
            builder.RegisterType<HashSetRepositoryConnectionProvider>().As<IHashSetRepositoryConnectionProvider>().SingleInstance();
            builder.RegisterType<ProjectVicMediaFactory>().As<IProjectVicMediaFactory>().SingleInstance();
            builder.RegisterType<HashsetFactory>().As<IHashsetFactory>().SingleInstance();
            // The predicate compares the parameter type exactly, so it fills only a constructor
            // parameter declared as SQLiteConnection. A parameter declared as IDbConnection would
            // not match it.
            builder.RegisterType<HashsetRepository>().As<IHashsetRepository>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(SQLiteConnection), (_, ctx) => ctx.Resolve<IHashSetRepositoryConnectionProvider>().Connection)
                .SingleInstance();
            // This registration matches a parameter declared as IDbConnection, unlike the
            // SQLiteConnection registrations around it. It also supplies a new TypeIdState built
            // with the string "project_vic_media_id". Because the registration is single instance,
            // both lambdas run once per container.
            builder.RegisterType<ProjectVicMediaRepository>().As<IProjectVicMediaRepository>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IDbConnection), (_, ctx) => ctx.Resolve<IHashSetRepositoryConnectionProvider>().Connection)
                .WithParameter((pi, _) => pi.ParameterType == typeof(TypeIdState), (_, __) => new TypeIdState("project_vic_media_id"))
                .SingleInstance();
            builder.RegisterType<HashSetFileFactory>().As<IHashSetFileFactory>().SingleInstance();
            builder.RegisterType<HashItemFactory>().As<IHashItemFactory>().SingleInstance();
            builder.RegisterType<HashsetFileRepository>().As<IHashsetFileRepository>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(SQLiteConnection), (_, ctx) => ctx.Resolve<IHashSetRepositoryConnectionProvider>().Connection)
                .SingleInstance();
            builder.RegisterType<CategorizeFilesHashItemRepository>().As<ICategorizeFilesHashItemRepository>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(SQLiteConnection), (_, ctx) => ctx.Resolve<IHashSetRepositoryConnectionProvider>().Connection)
                .SingleInstance();
            builder.RegisterType<KnownGoodFileHashItemRepository>().As<IKnownGoodFileHashItemRepository>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(SQLiteConnection), (_, ctx) => ctx.Resolve<IHashSetRepositoryConnectionProvider>().Connection)
                .SingleInstance();
            // The path lambda runs only when the configuration is first resolved. Later changes to
            // the stored setting are not seen by this instance.
            builder.RegisterType<HashListDbManagerConfiguration>().As<IHashListDbManagerConfiguration>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(string) && pi.Name == "databasePath", (_, ctx) =>
                {
                    var appSettingsGlobalDataStoreFactory = ctx.Resolve<IAppSettingsGlobalDataStoreFactory>();
                    // The using block disposes the data store once the path has been read, before
                    // the value is handed to the configuration.
                    using( IGlobalDataStore globalDataStore = appSettingsGlobalDataStoreFactory.GetGlobalDataStore() )
                    {
                        // The null-conditional chain yields null when the store or the setting
                        // lookup returns null. That null then falls through to the default below.
                        string databasePath = globalDataStore?.ApplicationSetting.GetValue( "HashListStorageLocation" )?.Value;

                        // Whitespace-only values are treated the same as a missing setting.
                        if( String.IsNullOrWhiteSpace( databasePath ) )
                        {
                            databasePath = HashDatabaseLocationManager.DefaultDatabasePath;
                        }

                        return databasePath;
                    }
                })
                .SingleInstance();
            builder.RegisterType<FileHashListDbManager>().As<IFileHashListDbManager>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IDbConnection), (_, ctx) => ctx.Resolve<IHashSetRepositoryConnectionProvider>().Connection)
                .SingleInstance();
            builder.RegisterType<HashListDbManager>().As<IHashListDbManager>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IDbConnection), (_, ctx) => ctx.Resolve<IHashSetRepositoryConnectionProvider>().Connection)
                .SingleInstance();
            builder.RegisterType<HashSetsManagerControllerFactory>().As<IHashSetsManagerControllerFactory>().SingleInstance();
            builder.RegisterType<HashSetsManagerOptions>().As<IHashSetsManagerConnectionDetails>().SingleInstance();
            // The controller is built through the factory rather than by type. Create is therefore
            // called once, on first resolution, and all consumers share that controller.
            builder.Register( c => c.Resolve<IHashSetsManagerControllerFactory>().Create() ).As<IHashSetsManagerController>().SingleInstance();
            builder.RegisterType<NullHashSetsTelemetry>().As<IHashSetTelemetry>().SingleInstance();
            builder.RegisterType<HashSetsManagerStateChangedHandler>().As<IIntegrationStateChangeHandler>().SingleInstance();
            // One registration is exposed under two interfaces, so IHashSetsManagerIntegration and
            // IProductIntegration both resolve to the same instance.
            builder.RegisterType<HashSetsManagerIntegrationPreference>().As<IHashSetsManagerIntegration>().As<Zaldaro.Integrations.Api.IProductIntegration>().SingleInstance();
            // The ICommand parameter is filled with the resolved ISettingsCommand. A new
            // SettingScrollData pairs the ProductIntegrationSettingsViewModel type with
            // CentralHashSetSettingsScrollKey.
            builder.RegisterType<HashSetsManagerStatusViewModel>().As<IHashSetsManagerStatusViewModel>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(System.Windows.Input.ICommand), (_, ctx) => ctx.Resolve<Zaldaro.ViewModels.Settings.ISettingsCommand>())
                .WithParameter((pi, _) => pi.ParameterType == typeof(ISettingScrollData), (_, ctx) => new Zaldaro.ViewModels.InteractionEventArgs.SettingScrollData(
                       typeof(Zaldaro.ViewModels.Settings.ProductIntegrationSettingsViewModel), CentralHashSetSettingsScrollKey))
                .SingleInstance();
        }
    }
}
