// Stand-in for Zaldaro.Analysis.DataProviders.UserCaseSettings (the per-case settings fetcher): only the members src/ uses.
namespace Zaldaro.Analysis.DataProviders.UserCaseSettings
{
    public interface IUserCaseSettingDataFetcher
    {
    }

    public class UserCaseSettingDataFetcher : IUserCaseSettingDataFetcher
    {
    }
}
