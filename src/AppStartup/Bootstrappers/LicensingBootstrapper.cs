/*
 * Adds the two license-based feature providers to the feature manager at startup, the full-feature
 * license provider and the corporate license provider.
 */
using Zaldaro.Features;
using Zaldaro.Licensing.FeatureProviders;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class LicensingBootstrapper : IBootstrapper
    {
        private readonly IFeatureManager _featureManager;
        /// <summary>
        /// Both providers are injected as concrete classes rather than interfaces, so the container
        /// must be able to build these exact types.
        /// </summary>
        private readonly ExamineFullFeatureLicenseProvider _examineFullFeatureLicenseProvider;
        private readonly CorporateLicenseFeatureProvider _corporateLicenseFeatureProvider;
        public LicensingBootstrapper(
            IFeatureManager featureManager,
            ExamineFullFeatureLicenseProvider examineFullFeatureLicenseProvider,
            CorporateLicenseFeatureProvider corporateLicenseFeatureProvider)
        {
            _featureManager = featureManager;
            _examineFullFeatureLicenseProvider = examineFullFeatureLicenseProvider;
            _corporateLicenseFeatureProvider = corporateLicenseFeatureProvider;
        }

        public void Bootstrap()
        {
            // The providers are added one after the other, full-feature first, on the same feature
            // manager that FeatureBootstrapper queries by flag.
            _featureManager.AddProvider(_examineFullFeatureLicenseProvider);
            _featureManager.AddProvider(_corporateLicenseFeatureProvider);
        }
    }
}
