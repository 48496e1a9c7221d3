// Stand-in for the licence-backed feature providers: a flag is on only when its licence feature is licensed (never, with the refusing licence manager).
using Zaldaro.Features;
using Zaldaro.Licensing.Interfaces;

namespace Zaldaro.Licensing.FeatureProviders
{
    public class ExamineFullFeatureLicenseProvider : IFeatureProvider
    {
        private readonly ILicenseManager _licenseManager;
        public ExamineFullFeatureLicenseProvider(ILicenseManager licenseManager) => _licenseManager = licenseManager;

        public bool? IsEnabled(string flag) =>
            flag == ExamineFeatureFlags.EXAMINE_FULL_FEATURE_FLAG ? _licenseManager.FeaturesAreLicensed(Features.ExamineFull) : (bool?)null;
    }

    public class CorporateLicenseFeatureProvider : IFeatureProvider
    {
        private readonly ILicenseManager _licenseManager;
        public CorporateLicenseFeatureProvider(ILicenseManager licenseManager) => _licenseManager = licenseManager;

        public bool? IsEnabled(string flag) =>
            flag == ExamineFeatureFlags.AXIOM_CORPORATE_FEATURE_FLAG ? _licenseManager.FeaturesAreLicensed(Features.AxiomCorporate) : (bool?)null;
    }
}
