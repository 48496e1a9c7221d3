/*
 * Reads the stored default view choice at startup and flags the matching artifact view options as
 * the default. Each of the three named settings flags one or two options. Any other stored value
 * is replaced with HorizontalMultiColumn, and that layout's two options are flagged, so after this
 * runs the setting holds one of the named values.
 */
using Zaldaro.ApplicationSettings;
using Zaldaro.ViewModels.ViewOptions;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class DefaultViewBootstrapper : IBootstrapper
    {
        private readonly IApplicationSettings _applicationSettings;
        private readonly IArtifactRowViewOption _artifactRowViewModel;
        private readonly IArtifactMultiColumnViewOption _multiArtifactColumnViewModel;
        private readonly IArtifactSingleColumnViewOption _singleArtifactColumnViewModel;
        private readonly IArtifactClassicColumnViewOption _classicMultiArtifactViewModel;

        public DefaultViewBootstrapper(
            IApplicationSettings applicationSettings,
            IArtifactRowViewOption artifactRowViewModel,
            IArtifactMultiColumnViewOption multiArtifactColumnViewModel,
            IArtifactSingleColumnViewOption singleArtifactColumnViewModel,
            IArtifactClassicColumnViewOption classicMultiArtifactViewModel
            )
        {
            _artifactRowViewModel = artifactRowViewModel;
            _multiArtifactColumnViewModel = multiArtifactColumnViewModel;
            _singleArtifactColumnViewModel = singleArtifactColumnViewModel;
            _classicMultiArtifactViewModel = classicMultiArtifactViewModel;
            _applicationSettings = applicationSettings;
        }

        public void Bootstrap()
        {
            // A value that matches none of the three named cases, whatever Get returns for it,
            // goes to the default branch.
            switch (_applicationSettings.Get<DefaultViewOption>(SettingsKey.DefaultView))
            {
                case DefaultViewOption.HorizontalSplitDetail:
                    _artifactRowViewModel.IsDefaultView = true;
                    break;
                // This layout has two view options, multi-column and single-column, and both are
                // flagged so either one reports itself as the default.
                case DefaultViewOption.HorizontalMultiColumn:
                    _multiArtifactColumnViewModel.IsDefaultView = true;
                    _singleArtifactColumnViewModel.IsDefaultView = true;
                    break;
                case DefaultViewOption.ClassicColumn:
                    _classicMultiArtifactViewModel.IsDefaultView = true;
                    break;
                default:
                    // Writing the fallback back to settings means the next startup takes the named
                    // HorizontalMultiColumn case instead of coming here, with the same flags set.
                    _applicationSettings.Set(SettingsKey.DefaultView, DefaultViewOption.HorizontalMultiColumn);
                    _multiArtifactColumnViewModel.IsDefaultView = true;
                    _singleArtifactColumnViewModel.IsDefaultView = true;
                    break;
            }
        }
    }
}
