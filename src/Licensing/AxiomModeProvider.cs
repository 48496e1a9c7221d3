using Zaldaro.ApplicationSettings;
using Zaldaro.Axiom.Common.Features;
using Zaldaro.IEF.Examine.Licensing.ProductTypeConfigurations;
using Zaldaro.Licensing.Interfaces;

namespace Zaldaro.IEF.Examine.Licensing
{
    /// <summary>
    /// Works out the edition from the corporate licence and the enhanced cyber mode setting, each
    /// time it is asked.
    /// </summary>
    public class AxiomModeProvider : IAxiomModeProvider
    {
        private readonly ILicenseManager _licenseManager;
        private readonly IApplicationSettings _applicationSettings;

        public AxiomModeProvider(ILicenseManager licenseManager, IApplicationSettings applicationSettings)
        {
            _licenseManager = licenseManager;
            _applicationSettings = applicationSettings;
        }

        public AxiomMode GetAxiomMode()
        {
            bool isCorporate = _licenseManager.FeaturesAreLicensed(Zaldaro.Licensing.Features.AxiomCorporate);
            return ProductTypeConfiguration.GetAxiomMode(isCorporate, _applicationSettings.Get<bool>(SettingsKey.EnhancedCyberMode));
        }
    }
}
