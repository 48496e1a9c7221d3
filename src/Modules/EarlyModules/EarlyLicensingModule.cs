/*
 * Autofac module registering early licensing and dialog services as single instances.
 * ExamineLicensingManager is built from the feature list, a new license-manager factory and
 * resolved services; ILicenseManager, ExamineFullFeatureLicenseProvider and
 * CorporateLicenseFeatureProvider are all taken from its LicenseManager, so they share one license
 * manager. IAppSettingsGlobalDataStoreFactory comes from EarlyApplicationBootstrapperModule, so
 * both modules must be loaded into the same container. The OCR feature is registered under a
 * string key rather than by type.
 */
using Autofac;
using Zaldaro.Analytics.Activities;
using Zaldaro.IEF.Examine.Licensing;
using Zaldaro.IEF.Examine.Telemetry;
using Zaldaro.Licensing.FeatureProviders;
using Zaldaro.Licensing.FlexNet;
using Zaldaro.Licensing.FlexNet.Settings;
using Zaldaro.Licensing.FlexNet.Usb;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.Licensing.Interfaces.Settings;
using Zaldaro.Licensing.Interfaces.Usb;
using Zaldaro.Logging;
using Zaldaro.Messaging;
using Zaldaro.Utilities.Core.CoreEvents;
using Zaldaro.ViewModels.InteractionEventArgs;
using ZaldaroLicensing = Zaldaro.Licensing;
using System.Windows;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Controls.Wpf.Dialogs;
using Zaldaro.Axiom.Common.Features;
using Zaldaro.ApplicationSettings;
using Zaldaro.Management;
using Zaldaro.Axiom.Model.Case.JobKeys;
using Zaldaro.Localization;

namespace Zaldaro.IEF.Examine.Modules.EarlyModules
{
    internal class EarlyLicensingModule : Module
    {
        /// <summary>
        /// Key for the OCR feature registration; consumers resolve it with
        /// ResolveKeyed&lt;IFeature&gt; and this string.
        /// </summary>
        public const string ZaldaroOCRFeatureKey = "ZaldaroOCRFeatureKey";

        // Kept as object (a System.Windows.Application) so the module also loads where WPF is missing.
        private readonly object _app;

        /// <summary>
        /// The value must be a System.Windows.Application. It is cast only when IDialogService is
        /// first resolved, so a wrong type fails then, not here.
        /// </summary>
        public EarlyLicensingModule(object app)
        {
            _app = app;
        }

        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<InteractionEventBroker>()
                .As<IInteractionEventBroker>()
                .SingleInstance();

            // The single dialog service is bound to the application object and the localized
            // product name.
            builder.Register(c => new DialogService((System.Windows.Application)_app, ExamineStrings.Global_Title_ProductName))
                .As<IDialogService>()
                .SingleInstance();

            builder.RegisterType<LicenseSettings>().As<ILicenseSettings>().SingleInstance();
            builder.RegisterType<ManagementObjectSearcherFactory>().As<IManagementObjectSearcherFactory>().SingleInstance();
            builder.RegisterType<ManagementObjectToPartitionedDriveInfoConverter>().As<IManagementObjectToPartitionedDriveInfoConverter>().SingleInstance();
            builder.RegisterType<UsbDriveDetector>().As<IUsbDriveDetector>().SingleInstance();

            builder.RegisterType<ActivityFactory>().As<IActivityFactory>().SingleInstance();

            // The license-manager factory is created inline rather than resolved, so a container
            // registration cannot replace it.
            builder.Register(c => new ExamineLicensingManager(ZaldaroLicensing.Features.AxiomFeatureList,
                                                              new ZaldaroLicenseManagerFactory(),
                                                              c.Resolve<IAppSettingsGlobalDataStoreFactory>(),
                                                              c.Resolve<IInteractionEventBroker>(),
                                                              c.Resolve<IDialogService>(),
                                                              c.Resolve<IEventHandlerRunner>(),
                                                              c.Resolve<ITelemetryCapture>(),
                                                              c.Resolve<ILicenseSettings>(),
                                                              c.Resolve<IUsbDriveDetector>(),
                                                              c.Resolve<ILogger>()))
                .As<IExamineLicensingManager>()
                .SingleInstance();

            builder.Register(c =>
            {
                var licensingManager = c.Resolve<IExamineLicensingManager>();
                // Resolving ILicenseManager first creates the ExamineLicensingManager if it does
                // not exist yet; SingleInstance keeps that one result for later resolutions.
                return licensingManager.ZaldaroLicenseManager.LicenseManager;
            })
                .As<ILicenseManager>()
                .SingleInstance();

            builder.Register(c =>
            {
                var licManager = c.Resolve<IExamineLicensingManager>();
                var licenseManager = licManager.ZaldaroLicenseManager.LicenseManager;

                return new ExamineFullFeatureLicenseProvider(licenseManager);
            })
                .AsSelf()
                .SingleInstance();

            builder.Register(c =>
            {
                var licManager = c.Resolve<IExamineLicensingManager>();
                var licenseManager = licManager.ZaldaroLicenseManager.LicenseManager;

                return new CorporateLicenseFeatureProvider(licenseManager);
            })
                .AsSelf()
                .SingleInstance();

            builder.RegisterType<AxiomModeProvider>()
                .As<IAxiomModeProvider>()
                .SingleInstance();

            // The static feature object is returned as is, and SingleInstance caches it after the
            // first resolution.
            builder.Register(_ => ZaldaroLicensing.Features.ZaldaroOCR)
                .Keyed<IFeature>(ZaldaroOCRFeatureKey)
                .SingleInstance();
        }
    }
}
