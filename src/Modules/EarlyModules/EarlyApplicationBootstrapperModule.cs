/*
 * Autofac module registering the services needed first at startup, each as a single instance: the
 * dispatch helper, the application bootstrapper, the early licensing, feature and culture
 * bootstrappers, the environment wrapper, the data-store factories and the application settings
 * provider. The registrations form a chain: the settings provider is built from the global
 * settings data-store factory. That factory uses the data-store factory, its configuration factory
 * and the environment, and the data-store factory in turn uses the type-id factory. Because all
 * are single instances, every consumer of IApplicationSettings shares one provider.
 */
using System;
using Zaldaro.Io.Files;
using Zaldaro.IEF.Examine.AppStartup;
using Zaldaro.IEF.Examine.AppStartup.Bootstrappers;
using Autofac;
using Zaldaro.Localization;
using Zaldaro.Localization.Wpf;
using Zaldaro.Messaging;
using Zaldaro.Utilities.Core.CoreEvents;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels;
using Zaldaro.Axiom.Model.Case.Api.TypeId;
using Zaldaro.Axiom.Model.Case.Api.TypeId.Impl;
using Zaldaro.Axiom.Model.Case.Api.TypeId.Interfaces;
using Zaldaro.Contracts;
using Zaldaro.Axiom.Model.Case.JobKeys;
using Zaldaro.Axiom.Model.Case.JobKeys.Impl;
using Zaldaro.Data.Factory;
using Zaldaro.ApplicationSettings;
using Zaldaro.Axiom.Model.Case.Api;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.Licensing.FlexNet;
using Zaldaro.Licensing.Interfaces.Settings;
using Zaldaro.Axiom.Services;
using Zaldaro.Axiom.Common.Updates;
using Zaldaro.Licensing.FlexNet.Settings;
using Zaldaro.Management;
using Zaldaro.Licensing.Interfaces.Usb;
using Zaldaro.Licensing.FlexNet.Usb;
using Zaldaro.Axiom.Common.Features;
using Zaldaro.Licensing.FeatureProviders;
using Zaldaro.Logging;
using Zaldaro.Axiom.Model.Case;
using Zaldaro.IEF.Examine.Licensing;
using Zaldaro.IEF.Examine.Licensing.ProductTypeConfigurations;
using ZaldaroLicensing = Zaldaro.Licensing;
using Zaldaro.Data;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.ApplicationSettings.Api;
using Zaldaro.Analysis.DataProviders.Startup;
using Zaldaro.Application.RegistryViewer;
using Zaldaro.Debug.Sqlite;
using Zaldaro.Debug.MessageBus;
using CommandLineParameters = Zaldaro.Analysis.DataProviders.Startup.CommandLineParameters;
using Zaldaro.IEF.Examine.Telemetry;
using System.Windows;

namespace Zaldaro.IEF.Examine.Modules.EarlyModules
{
    public class EarlyApplicationBootstrapperModule : Module
    {
        /// <summary>
        /// Passed to the DataStoreFactory built below. Being a public const, its value is compiled
        /// into any assembly that reads it.
        /// </summary>
        public const NcfRevisions DEFAULT_NCF_REVISION = default(NcfRevisions);

        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<DispatchHelperWrapper>()
                .As<IDispatchHelper>()
                .SingleInstance();
            builder.RegisterType<ApplicationBootstrapper>()
                .As<IApplicationBootstrapper>()
                .SingleInstance();

            // Register early bootstrappers
            builder.RegisterType<EarlyLicensingAsyncBootstrapper>().As<IAsyncBootstrapper>().SingleInstance();
            // Several types are registered under IBootstrapper; resolving the interface as a
            // collection returns all of them, with the feature bootstrapper registered before the
            // culture one.
            builder.RegisterType<EarlyFeatureBootstrapper>().As<IBootstrapper>().SingleInstance();
            // UsingConstructor() with no types makes Autofac use CultureManager's parameterless
            // constructor instead of picking the one with the most resolvable parameters.
            builder.RegisterType<CultureManager>().UsingConstructor().As<ICultureManager>().SingleInstance();
            builder.RegisterType<EarlyCultureBootstrapper>().As<IBootstrapper>().SingleInstance();

            // Environment
            builder.RegisterType<EnvironmentWrapper>().As<IEnvironment>().SingleInstance();

            // Register data factories
            builder.RegisterType<TypeIdFactory>().As<ITypeIdFactory>().SingleInstance();
            // Registered through a lambda because the NCF revision is a constant, not a container
            // service.
            builder.Register(c => new DataStoreFactory(c.Resolve<ITypeIdFactory>(), DEFAULT_NCF_REVISION))
                .As<IDataStoreFactory>()
                .SingleInstance();
            builder.RegisterType<DataStoreConfigurationFactory>().As<IDataStoreConfigurationFactory>().SingleInstance();

            // AppSettings
            builder.Register(c => new AppSettingsGlobalDataStoreFactory(c.Resolve<IDataStoreFactory>(),
                                                                        c.Resolve<IDataStoreConfigurationFactory>(),
                                                                        c.Resolve<IEnvironment>()))
                   .As<IAppSettingsGlobalDataStoreFactory>()
                   .SingleInstance();

            // The defaults are passed in directly; the store comes from the single global settings
            // factory above.
            builder.Register(c => new ApplicationSettingsDataProvider(c.Resolve<IAppSettingsGlobalDataStoreFactory>(),
                                                                      ApplicationSettingsDataProvider.Defaults))
                   .As<IApplicationSettings>()
                   .SingleInstance();
        }
    }
}
