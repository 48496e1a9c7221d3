// Stand-in for the Zaldaro.Analytics activities: what a report is about.
namespace Zaldaro.Analytics.Activities
{
    public interface IActivity
    {
        string Category { get; }
        string Action { get; }
        string Label { get; }
    }

    public interface IActivityFactory
    {
        IActivity CreateActivity(string category, string action, string label);
    }

    public class ActivityFactory : IActivityFactory
    {
        public IActivity CreateActivity(string category, string action, string label) => new Activity(category, action, label);

        private sealed class Activity : IActivity
        {
            public Activity(string category, string action, string label)
            {
                Category = category;
                Action = action;
                Label = label;
            }

            public string Category { get; }
            public string Action { get; }
            public string Label { get; }
        }
    }
}
