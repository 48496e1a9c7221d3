// Stand-in for Zaldaro.ViewModels.Providers: the current view option.
using Zaldaro.ViewModels.ViewOptions;

namespace Zaldaro.ViewModels.Providers
{
    public interface ICurrentViewOptionProvider
    {
        void SetViewDropdownViewModel(IViewDropdownViewModel viewDropdownViewModel);
    }

    public interface IRouteViewInfoProvider
    {
    }

    public class RouteViewInfoProvider : IRouteViewInfoProvider
    {
    }
}
