// Stand-in for Zaldaro.ViewModels.MultiItemCards.Profiles: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.MultiItemCards.Profiles
{
    public interface IProfileCommandFactory
    {
    }

    public class ProfileCardFactory : Zaldaro.ViewModels.MultiItemCards.IProfileCardFactory
    {
    }

    public class ProfileCommandFactory : Zaldaro.ViewModels.MultiItemCards.Profiles.IProfileCommandFactory
    {
    }
}
