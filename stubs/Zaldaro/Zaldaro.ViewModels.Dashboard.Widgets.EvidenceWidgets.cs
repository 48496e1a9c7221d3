// Stand-in for Zaldaro.ViewModels.Dashboard.Widgets.EvidenceWidgets: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.Dashboard.Widgets.EvidenceWidgets
{
    public class CaseDashboardWidgetProvider : Zaldaro.ViewModels.Dashboard.Widgets.EvidenceWidgets.ICaseDashboardWidgetProvider
    {
    }

    public class EvidenceDashboardWidgetProvider : Zaldaro.ViewModels.Dashboard.Widgets.EvidenceWidgets.IEvidenceDashboardWidgetProvider
    {
    }

    public class EvidenceSourcesDashboardWidgetProvider : Zaldaro.ViewModels.Dashboard.Widgets.EvidenceWidgets.IEvidenceSourcesDashboardWidgetProvider
    {
    }

    public class EvidenceWidgetCache : Zaldaro.ViewModels.Dashboard.Widgets.EvidenceWidgets.IEvidenceWidgetCache
    {
    }

    public interface ICaseDashboardWidgetProvider
    {
    }

    public interface IEvidenceDashboardWidgetProvider
    {
    }

    public interface IEvidenceSourcesDashboardWidgetProvider
    {
    }

    public interface IEvidenceWidgetCache
    {
    }

    public interface IMcatWidgetController
    {
    }

    public interface IProfileWidgetController
    {
    }

    public class McatWidgetController : Zaldaro.ViewModels.Dashboard.Widgets.EvidenceWidgets.IMcatWidgetController, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class ProfileWidgetController : Zaldaro.ViewModels.Dashboard.Widgets.EvidenceWidgets.IProfileWidgetController, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
