// Stand-in for Zaldaro.Manager.Cases (the case managers: case info, sources and recent cases): only the members src/ uses.
namespace Zaldaro.Manager.Cases
{
    public interface IRecentCasesManager
    {
    }

    public class RecentCasesManager : IRecentCasesManager
    {
    }
}
