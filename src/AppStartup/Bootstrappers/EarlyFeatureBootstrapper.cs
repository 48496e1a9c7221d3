/*
 * Turns on two runtime feature flags during early startup. It creates a new RuntimeFeatureProvider
 * and sets each flag to true.
 */
using Zaldaro.Features;
using Zaldaro.Features.RuntimeFeatures;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class EarlyFeatureBootstrapper : IBootstrapper
    {
        public void Bootstrap()
        {
            RuntimeFeatureProvider featureProvider = new RuntimeFeatureProvider();
            
            featureProvider.SetFeature(ExamineFeatureFlags.PASSWARE_FEATURE_FLAG, true);
            featureProvider.SetFeature(ExamineFeatureFlags.NCF_FEATURE_FLAG, true);
        }
    }
}
