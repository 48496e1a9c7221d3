using Autofac;
using Zaldaro.Axiom.Common.Features;
using Zaldaro.Features;
using Zaldaro.IEF.Examine.Licensing;
using Zaldaro.Licensing.FeatureProviders;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.Licensing.Interfaces.Settings;
using Zaldaro.Manager.Cases;
using Zaldaro.Management;
using Zaldaro.ViewModels.Commands;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Dependency Injection module for Licensing.
    /// </summary>
    internal class LicensingModule : Module
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="LicensingModule"/> class.
        /// </summary>
        /// <param name="initialScope">The initial scope of the container.</param>
        public LicensingModule(ILifetimeScope initialScope)
        {
            // The lambdas below resolve from this scope when they first run, not during Load, so
            // this scope must stay alive as long as this container resolves these services.
            _initialScope = initialScope;
        }
        #endregion

        #region Methods
        /// <summary>
        ///  Add all services to the container
        /// </summary>
        /// <param name="builder">Autofac builder.</param>
        protected override void Load(ContainerBuilder builder)
        {
            // Resolve the license settings and licensing services from the initial scope so that a single instance is shared.
            builder.Register((unused) => _initialScope.Resolve<ILicenseSettings>()).As<ILicenseSettings>().SingleInstance();
            // Each service is forwarded from the initial scope, so both containers see the same
            // instance.
            builder.Register((unused) => _initialScope.Resolve<IManagementObjectSearcherFactory>()).As<IManagementObjectSearcherFactory>().SingleInstance();
            // The two registrations below depend on this one, so it must stay registered in this
            // container.
            builder.Register(unused => _initialScope.Resolve<IExamineLicensingManager>()).As<IExamineLicensingManager>().SingleInstance();

            // Because of SingleInstance, the property is read once, on first resolve. A later
            // change to it on the licensing manager is not picked up here.
            builder.Register(
                    c =>
                    {
                        var elm = c.Resolve<IExamineLicensingManager>();
                        return elm.ZaldaroLicenseManager.LicenseManager;
                    })
                .As<ILicenseManager>()
                .SingleInstance();

            // Exposes the wrapper itself, while the registration above exposes the license manager
            // it contains.
            builder.Register(
                    c =>
                    {
                        var elm = c.Resolve<IExamineLicensingManager>();
                        return elm.ZaldaroLicenseManager;
                    })
                .As<IZaldaroLicenseManager>()
                .SingleInstance();

            // Registered by concrete type rather than an interface, so consumers must ask for the
            // class itself.
            builder.Register(unused => _initialScope.Resolve<ExamineFullFeatureLicenseProvider>())
                .AsSelf()
                .SingleInstance();

            builder.Register(unused => _initialScope.Resolve<IAxiomModeProvider>())
                .As<IAxiomModeProvider>()
                .SingleInstance();

            builder.Register(unused => _initialScope.Resolve<CorporateLicenseFeatureProvider>())
                .AsSelf()
                .SingleInstance();

            //  Factory for licensed relay commands
            builder.Register(c =>
                    {
                        // The "ExamineFullFeature" key must be registered elsewhere, or Autofac
                        // throws on the first resolve.
                        var feature = c.ResolveKeyed<Zaldaro.Features.IFeature>("ExamineFullFeature");

                        var manageKeywordsEventHandlerRunner = c.Resolve<Messaging.IEventHandlerRunner>();

                        var portableCaseTracker = c.Resolve<Analysis.DataProviders.IPortableCaseTracker>();
                        // The arguments must follow the constructor's parameter order: feature,
                        // event handler runner, then portable case tracker.
                        return new LicensedRelayCommandFactory(feature, manageKeywordsEventHandlerRunner, portableCaseTracker);
                    })
                .As<ILicensedRelayCommandFactory>()
                .SingleInstance();

            RegisterOCRModuleLicense(builder);
        }
        #endregion

        #region Fields
        /// <summary>
        /// The initial scope of the container.
        /// </summary>
        private readonly ILifetimeScope _initialScope;
        #endregion

        #region Reusable for ZaldaroOCR license
        /// <summary>
        /// Registers the needed items for the OCR license.
        /// </summary>
        /// <param name="builder">The Autofac <see cref="ContainerBuilder"/> instance.</param>
        private void RegisterOCRModuleLicense(ContainerBuilder builder)
        {
            // This uses the licensing IFeature rather than Zaldaro.Features.IFeature. The key
            // string must match on both the resolve and the registration, or lookups by that key
            // fail.
            builder.Register(_ => _initialScope.ResolveKeyed<Zaldaro.Licensing.Interfaces.IFeature>("ZaldaroOCRFeatureKey"))
                .Keyed<Zaldaro.Licensing.Interfaces.IFeature>("ZaldaroOCRFeatureKey")
                .SingleInstance();
        }
        #endregion
    }
}
