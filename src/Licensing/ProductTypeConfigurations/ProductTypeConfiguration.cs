using Zaldaro.Axiom.Common.Features;

namespace Zaldaro.IEF.Examine.Licensing.ProductTypeConfigurations
{
    /// <summary>
    /// The edition each product type gives: without a corporate licence the law-enforcement edition;
    /// with one, the corporate edition, enhanced when the enhanced cyber mode setting is on.
    /// </summary>
    public static class ProductTypeConfiguration
    {
        public static AxiomMode GetAxiomMode(bool isCorporateLicensed, bool isEnhancedCyberMode)
        {
            if (!isCorporateLicensed)
            {
                return AxiomMode.LawEnforcement;
            }

            return isEnhancedCyberMode ? AxiomMode.EnhancedCorporate : AxiomMode.Corporate;
        }
    }
}
