/*
 * Computes, once at construction, the flags that decide which application modules are registered
 * and how they are configured. The flags come from the early container's mode provider,
 * command-line parameters, licensing manager and feature manager, and stay read-only afterwards.
 */
using Autofac;
using Zaldaro.Analysis.DataProviders.Startup;
using Zaldaro.Axiom.Common.Features;
using Zaldaro.Features;
using Zaldaro.IEF.Examine.Licensing;

namespace Zaldaro.IEF.Examine.Modules
{
    public class ModuleHelper
    {

        public ModuleHelper(ILifetimeScope initialScope)
        {
            AxiomMode axiomMode = initialScope?.Resolve<IAxiomModeProvider>().GetAxiomMode();
            ICommandLineParameters commandLineParameters = initialScope.Resolve<ICommandLineParameters>();
            IsPortableCase = commandLineParameters?.IsPortableCase ?? false;
            // Example: EnhancedCorporate gives true here, true for IsCorporateAxiom and false for
            // IsBasicCorporateAxiom; Corporate gives false, true and true.
            IsLawEnforcementFeaturesEnabled = AxiomMode.LawEnforcement.Equals(axiomMode) || AxiomMode.EnhancedCorporate.Equals(axiomMode);

            IExamineLicensingManager licenseManager = initialScope?.Resolve<IExamineLicensingManager>();
            // When there is no licensing manager or feature manager, the matching flag keeps its
            // default of false.
            if (licenseManager != null)
            {
                IsEmailExplorerEnabled = licenseManager.ZaldaroLicenseManager.HasValidEmailExplorerFeature();
            }

            IFeatureManager featureManager = initialScope?.Resolve<IFeatureManager>();
            if (featureManager != null)
            {
                IsLogExplorerEnabled = featureManager[ExamineFeatureFlags.LOG_EXPLORER].Enabled;
            }

            IsBasicCorporateAxiom = AxiomMode.Corporate.Equals(axiomMode);
            IsCorporateAxiom = AxiomMode.Corporate.Equals(axiomMode) || AxiomMode.EnhancedCorporate.Equals(axiomMode);
        }
        public bool IsPortableCase { get; }
        public bool IsLawEnforcementFeaturesEnabled { get; }
        public bool IsEmailExplorerEnabled { get; }
        public bool IsLogExplorerEnabled { get; }
        public bool IsBasicCorporateAxiom { get; }
        public bool IsCorporateAxiom { get; }

        public enum Explorer
        {
            Artifact,
            ChatThread,
            Dashboard,
            Email,
            FileSystem,
            Media,
            Registry,
            Relationships,
            Timeline,
            Log,
            Routes
        }


        public enum View
        {
            Thumbnail
        }
    }
}
