using Zaldaro.ApplicationSettings;
using Zaldaro.Features;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class FeatureBootstrapper : IBootstrapper
    {
        private readonly IFeatureManager _featureManager;
        private readonly IApplicationSettings _applicationSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureBootstrapper"/> class.
        /// </summary>
        /// <param name="featureManager">The feature manager.</param>
        /// <param name="applicationSettings">The application settings.</param>
        public FeatureBootstrapper(
            IFeatureManager featureManager,
            IApplicationSettings applicationSettings)
        {
            _featureManager = featureManager;
            _applicationSettings = applicationSettings;
        }

        /// <summary>
        /// Bootstraps this instance.
        /// </summary>
        public void Bootstrap()
        {
            // When the feature is off the setting is forced to false, overriding any stored true;
            // when it is on the setting is left alone.
            if (!_featureManager[ExamineFeatureFlags.UPLOAD_TO_REVIEW_FEATURE].Enabled)
            {
                _applicationSettings.Set(SettingsKey.UploadToReviewEnabled, false);
            }
        }
    }
}
