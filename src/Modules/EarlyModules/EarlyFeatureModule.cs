/*
 * Exposes three license-driven features as keyed IFeature singletons, each looked up by flag from
 * one shared IFeatureManager. The manager is created by FeatureManagerFactory and, on activation,
 * is opened and given two license feature providers. Autofac completes OnActivating before it
 * returns the instance, so this setup is finished before any keyed lambda reads from the manager.
 */
using Autofac;
using Zaldaro.Features;
using Zaldaro.Features.AppConfig;
using Zaldaro.Licensing.FeatureProviders;

namespace Zaldaro.IEF.Examine.Modules.EarlyModules
{
    public class EarlyFeatureModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Each keyed feature is a singleton, so the indexer lookup runs once on first
            // resolution and later resolves return that same IFeature.
            builder
                .Register(c =>
                {
                    var featureManager = c.Resolve<IFeatureManager>();
                    return featureManager[ExamineFeatureFlags.EXAMINE_FULL_FEATURE_FLAG];
                })
                .Keyed<IFeature>("ExamineFullFeature")
                .SingleInstance();

            builder
                .Register(c =>
                {
                    var featureManager = c.Resolve<IFeatureManager>();
                    return featureManager[ExamineFeatureFlags.AXIOM_CORPORATE_FEATURE_FLAG];
                })
                .Keyed<IFeature>("AxiomCorporateFeature")
                .SingleInstance();

            builder
                .Register(c =>
                {
                    var featureManager = c.Resolve<IFeatureManager>();
                    return featureManager[ExamineFeatureFlags.STANDALONE_EXAMINE_FEATURE_GUID];
                })
                .Keyed<IFeature>("StandaloneExamineFeature")
                .SingleInstance();

            builder.Register(_ => new FeatureManagerFactory().Create())
                .As<IFeatureManager>()
                .SingleInstance()
                .OnActivating(e =>
                {
                    // Open is called before the providers are added, within the same activation.
                    e.Instance.Open();
                    e.Instance.AddProvider(e.Context.Resolve<ExamineFullFeatureLicenseProvider>());
                    e.Instance.AddProvider(e.Context.Resolve<CorporateLicenseFeatureProvider>());
                });
        }
    }
}
