// Stand-in for the Zaldaro.Messaging events that the program publishes and handles, kept as set.
using System.Globalization;

namespace Zaldaro.Messaging.Events
{

    public class CultureChangedEventArgs : System.EventArgs
    {
        public CultureInfo NewCulture { get; set; }
    }

    public class ReportExceptionEventArgs : System.EventArgs
    {
        public System.Exception Ex { get; set; }
        public bool IsTerminating { get; set; }
        public System.Guid UserId { get; set; }
    }

    public class ReportSQLExceptionEventArgs : System.EventArgs
    {
        public System.Exception Ex { get; set; }
        public bool IsTerminating { get; set; }
        public System.Guid UserId { get; set; }
    }

    public class DefaultViewOptionChangedEventArgs : System.EventArgs
    {
        public string OldViewName { get; set; }
        public string NewViewName { get; set; }
    }

    public class DefaultExplorerOptionChangedEventArgs : System.EventArgs
    {
        public string OldExplorerName { get; set; }
        public string NewExplorerName { get; set; }
    }

    public class DefaultRelativeDateTimeFilterExplorerOptionChangedEventArgs : System.EventArgs
    {
        public string OldExplorerName { get; set; }
        public string NewExplorerName { get; set; }
    }

    public class DefaultCbirFilterExplorerOptionChangedEventArgs : System.EventArgs
    {
        public string OldExplorerName { get; set; }
        public string NewExplorerName { get; set; }
    }

    public class RestartableSettingChangedEventArgs : System.EventArgs
    {
        public Zaldaro.ApplicationSettings.SettingsKey SettingKey { get; set; }
    }

    public class ApplicationStartSettingsEventArgs : System.EventArgs
    {
        public bool VersionChanged { get; set; }
        public bool SystemLocaleChanged { get; set; }
    }

    public class TelemetrySettingsEventArgs : System.EventArgs
    {
        public bool Enabled { get; set; }
    }
}
