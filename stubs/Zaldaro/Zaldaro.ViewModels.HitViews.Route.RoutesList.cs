// Stand-in for Zaldaro.ViewModels.HitViews.Route.RoutesList: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.HitViews.Route.RoutesList
{
    public interface IRoutesListItemViewModelFactory
    {
    }

    public interface IRoutesListViewModel
    {
    }

    public class RoutesListItemViewModelFactory : Zaldaro.ViewModels.HitViews.Route.RoutesList.IRoutesListItemViewModelFactory
    {
    }

    public class RoutesListViewModel : Zaldaro.ViewModels.HitViews.Route.RoutesList.IRoutesListViewModel
    {
    }
}
