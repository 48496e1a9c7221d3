// Stand-in for Zaldaro.ViewModels.HitViews.Email: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.HitViews.Email
{
    public class EmailFilterBarViewModelFactory : Zaldaro.ViewModels.HitViews.Email.IEmailFilterBarViewModelFactory
    {
    }

    public interface IEmailFilterBarViewModelFactory
    {
    }
}
