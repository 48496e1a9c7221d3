// Stand-in for the quick tips telemetry events.
namespace Zaldaro.ViewModels.InteractionEventArgs.Telemetry.QuickTips
{
    public class QuickTipsIsHelpfulTelemetryEventArgs : System.EventArgs
    {
        public string CardName { get; set; }
        public QuickTipsHelpful Helpful { get; set; }
        public string CaseTypeAttribute { get; set; }
    }

    public class QuickTipsDoNotShowThisAgainTelemetryEventArgs : System.EventArgs
    {
        public bool HideQuickTips { get; set; }
    }

    public class QuickTipsClosedTelemetryEvengArgs : System.EventArgs
    {
        public string CardName { get; set; }
        public int CardIndex { get; set; }
    }

    public class QuickTipsHelpful
    {
        public string Name { get; set; }
    }
}
