/*
 * Registers the Thorn controller unconditionally. The Thorn product integration, its content view
 * model and its bootstrapper are registered only when the AxiomCorporateFeature is disabled or the
 * override setting is true. The feature and settings are resolved from the initial scope eagerly
 * during Load, so both must already be registered there. The choice is fixed for the life of the
 * built container.
 */
namespace Zaldaro.IEF.Examine.Modules
{
    using Autofac;
    using Zaldaro.Features;
    using Zaldaro.Integrations.Api;
    using Zaldaro.Integrations.Thorn;
    using Zaldaro.Integrations.Thorn.ViewModels;
    using Zaldaro.ApplicationSettings;
    using Zaldaro.IEF.Examine.AppStartup.Bootstrappers;

    public class ThornModule : Module
    {
        private readonly ILifetimeScope _initialComponents;

        public ThornModule(ILifetimeScope initialComponents)
        {
            this._initialComponents = initialComponents;
        }

        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<ThornController>().As<IThornController>().SingleInstance();
            IFeature axiomCorporateFeature = this._initialComponents.ResolveKeyed< IFeature>("AxiomCorporateFeature");
            IApplicationSettings appSettings = this._initialComponents.Resolve<IApplicationSettings>();
            if (!axiomCorporateFeature.Enabled || appSettings.Get<bool>(SettingsKey.OVERRIDE_ATIX_CORP_PRODUCT_INTEGRATION))
            {
                builder.RegisterType<ThornProductIntegrationContentViewModel>()
                    .AsSelf()
                    .SingleInstance();

                // The integration is exposed as itself and as IProductIntegration, sharing one
                // instance between both.
                builder.RegisterType<ThornProductIntegration>()
                    .AsSelf()
                    .As<IProductIntegration>()
                    .SingleInstance();

                builder.RegisterType<ThornBootStrapper>().As<IBootstrapper>().SingleInstance();
            }
        }
    }
}
