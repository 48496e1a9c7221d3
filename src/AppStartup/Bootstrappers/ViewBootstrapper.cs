/*
 * Asynchronous startup step that prepares view state and loads the recent case list.
 * BootstrapAsync registers the thumbnail view with the preview card initial state and gives the
 * current view option provider the artifact multi-item view dropdown. It then awaits loading of
 * recent cases on the open case view model. The returned task completes only after recent cases
 * have loaded, and a failure in that load surfaces through the task.
 */
using System.Threading.Tasks;
using Zaldaro.Contracts;
using Zaldaro.Controls.TelerikWpf.Maps.Server;
using Zaldaro.Controls.ViewModels.CaseOpening;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Interfaces.Views.HitViewsInterfaces;
using Zaldaro.ViewModels.Providers;
using Zaldaro.ViewModels.Settings.Maps;
using Zaldaro.ViewModels.ViewOptions;
using Zaldaro.ViewModels.ViewOptions.DropdownOptions;
using Zaldaro.ViewModels.ViewState;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class ViewBootstrapper : IAsyncBootstrapper
    {
        private readonly IViewOption _thumbnailView;
        private readonly IPreviewCardInitialState _previewCardInitialState;
        private readonly IViewDropdownViewModel _artifactMultiItemViewChangeDropdown;
        private readonly ICurrentViewOptionProvider _currentViewOptionProvider;
        private readonly IOpenCaseViewModel _openCaseViewModel;

        public ViewBootstrapper(IViewOption thumbnailView, IPreviewCardInitialState previewCardInitialState, IViewDropdownViewModel artifactMultiItemViewChangeDropdown, ICurrentViewOptionProvider currentViewOptionProvider, IOpenCaseViewModel openCaseViewModel)
        {
            // Only these two dependencies are checked; the dropdown, provider and open case view
            // model are stored without a check.
            Contract.RequireNotNull(thumbnailView, "thumbnailView");
            Contract.RequireNotNull(previewCardInitialState, "previewCardInitialState");

            _thumbnailView = thumbnailView;
            _previewCardInitialState = previewCardInitialState;
            _artifactMultiItemViewChangeDropdown = artifactMultiItemViewChangeDropdown;
            _currentViewOptionProvider = currentViewOptionProvider;
            _openCaseViewModel = openCaseViewModel;
        }

        public async Task BootstrapAsync()
        {
            // These two registrations run before the first await, so they are done by the time the
            // returned task first yields.
            _previewCardInitialState.RegisterThumbnailView(_thumbnailView);
            _currentViewOptionProvider.SetViewDropdownViewModel(_artifactMultiItemViewChangeDropdown);
            await _openCaseViewModel.LoadRecentCasesAsync();
        }
    }
}
