// Stand-in for the analytics engine settings: only the members the program uses.
namespace Zaldaro.Analytics.Settings.Interfaces
{
    public interface IAnalyticsSettings { }
}
