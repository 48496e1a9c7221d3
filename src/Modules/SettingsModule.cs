/*
 * Registers the application settings services with Autofac as singletons. The global settings data
 * store factory is built from a keyed data store factory, and it is passed, with the provider's
 * defaults, into the application settings provider. A flag given to the module's constructor is
 * carried into the settings tab factory.
 */
using Autofac;
using Zaldaro.ApplicationSettings;
using Zaldaro.Data;
using Zaldaro.Io.Files;
using Zaldaro.ViewModels.Settings;
using Zaldaro.Analysis.DataProviders.UserCaseSettings;

namespace Zaldaro.IEF.Examine.Modules
{
    internal class SettingsModule : Module
    {        
        /// <summary>
        /// Set once at construction and read when the tab factory is resolved.
        /// </summary>
        private readonly bool _isEmailExplorerEnabled;

        internal SettingsModule(bool isEmailExplorerEnabled)
        {
            _isEmailExplorerEnabled = isEmailExplorerEnabled;
        }

        protected override void Load(ContainerBuilder builder)
        {
            // Settings.
            builder.Register(c => new AppSettingsGlobalDataStoreFactory(
                c.ResolveKeyed<IDataStoreFactory>("settingsDataStoreFactory"),
                c.Resolve<IDataStoreConfigurationFactory>(),
				c.Resolve<IEnvironment>()))
                .As<IAppSettingsGlobalDataStoreFactory>()
                .SingleInstance();

            builder.Register(c => new ApplicationSettingsDataProvider(
                    c.Resolve<IAppSettingsGlobalDataStoreFactory>(),
                    ApplicationSettingsDataProvider.Defaults))
                .As<IApplicationSettings>()
                .SingleInstance();
            builder.RegisterType<UserCaseSettingDataFetcher>().As<IUserCaseSettingDataFetcher>().SingleInstance();
            builder.RegisterType<SettingsCommand>().As<ISettingsCommand>().SingleInstance();
            builder.RegisterType<SettingsDialogFactory>().As<ISettingsDialogFactory>().SingleInstance();
            // Matched by both type and exact parameter name, so the flag reaches only a bool
            // parameter named isEmailExplorerEnabled.
            builder.RegisterType<SettingsTabFactory>()
                .As<ISettingsTabFactory>()
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(bool) && pi.Name.Equals("isEmailExplorerEnabled"),
                    (_, ctx) => _isEmailExplorerEnabled)
                .SingleInstance();
            builder.RegisterType<SettingsHelper>().As<ISettingsHelper>().SingleInstance();
        }
    }
}
