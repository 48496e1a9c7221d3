// Stand-in for Zaldaro.Manager.Cases: only the members src/ uses.
namespace Zaldaro.Manager.Cases
{
    public interface IRecentCasesManager
    {
    }

    public class RecentCasesManager : IRecentCasesManager
    {
    }
}
