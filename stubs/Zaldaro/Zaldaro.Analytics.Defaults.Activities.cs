// Stand-in for the Zaldaro.Analytics default activities: the opt-in notifier's id.
namespace Zaldaro.Analytics.Defaults.Activities
{
    public static class OptInNotifier
    {
        public const string Id = "OptInNotifier";
    }
}
