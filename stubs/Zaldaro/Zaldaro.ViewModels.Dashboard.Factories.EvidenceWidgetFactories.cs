// Stand-in for Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories
{
    public class CaseDetailsWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICaseOverviewWidgetFactory
    {
    }

    public class CaseInformationWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICaseOverviewWidgetFactory
    {
    }

    public class CaseProcessingDetailsWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICaseOverviewWidgetFactory
    {
    }

    public class CloudAccessMethodsWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICloudEvidenceLeadsWidgetFactory
    {
    }

    public class CloudAccountDetailsWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICloudEvidenceLeadsWidgetFactory
    {
    }

    public class CloudArtifactLinkDataFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICloudArtifactLinkDataFactory
    {
    }

    public class CloudPotentialArtifactsWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICloudEvidenceLeadsWidgetFactory
    {
    }

    public class CloudPotentialLeadsWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICaseOverviewWidgetFactory, Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICaseDashboardInsightsWidgetFactory, Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.IEvidenceOverviewWidgetFactory
    {
    }

    public class CopilotDashboardWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICaseOverviewWidgetFactory
    {
    }

    public class CpsWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICaseOverviewWidgetFactory
    {
    }

    public class DevicePreviewWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.IEvidenceOverviewWidgetFactory
    {
    }

    public class EvidenceSourceCpsWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.IEvidenceOverviewWidgetFactory
    {
    }

    public class EvidenceSourceDetailsWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.IEvidenceOverviewWidgetFactory
    {
    }

    public class EvidenceSourceKeywordMatchesWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.IEvidenceOverviewWidgetFactory
    {
    }

    public class EvidenceSourceTagsAndCommentsWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.IEvidenceOverviewWidgetFactory
    {
    }

    public class EvidenceSourceZaldaroAIWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.IEvidenceOverviewWidgetFactory
    {
    }

    public class EvidenceSourcesWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.IEvidenceSourcesWidgetFactory
    {
    }

    public class EvidenceWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICaseOverviewWidgetFactory
    {
    }

    public class ExportHistoryWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICaseOverviewWidgetFactory
    {
    }

    public class FilterOnEvidenceCommandFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.IFilterOnEvidenceCommandFactory
    {
    }

    public interface ICaseDashboardInsightsWidgetFactory
    {
    }

    public interface ICaseOverviewWidgetFactory
    {
    }

    public interface ICloudArtifactLinkDataFactory
    {
    }

    public interface ICloudEvidenceLeadsWidgetFactory
    {
    }

    public interface IEvidenceOverviewWidgetFactory
    {
    }

    public interface IEvidenceSourcesWidgetFactory
    {
    }

    public interface IFilterOnEvidenceCommandFactory
    {
    }

    public interface ILeftNavItemsFactory
    {
    }

    public interface ISnapshotDashboardWidgetFactory
    {
    }

    public interface ISnapshotItemDashboardWidgetFactory
    {
    }

    public class KeywordMatchesWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICaseOverviewWidgetFactory
    {
    }

    public class LeftNavItemsFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ILeftNavItemsFactory, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class LockHomeScreenWallpaperWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.IEvidenceOverviewWidgetFactory
    {
    }

    public class MediaCategorizationWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICaseOverviewWidgetFactory, Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.IEvidenceOverviewWidgetFactory
    {
    }

    public class OsloDashboardWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICaseOverviewWidgetFactory
    {
    }

    public class PortableCaseGuideWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICaseOverviewWidgetFactory
    {
    }

    public class ProfileWatchlistWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICaseOverviewWidgetFactory, Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.IEvidenceOverviewWidgetFactory
    {
    }

    public class ReviewOnlineDashboardWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICaseOverviewWidgetFactory
    {
    }

    public class SnapshotDashboardWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ISnapshotDashboardWidgetFactory
    {
    }

    public class SnapshotItemDashboardWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ISnapshotItemDashboardWidgetFactory
    {
    }

    public class TagsAndCommentsWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICaseOverviewWidgetFactory
    {
    }

    public class TopArtifactCategoriesWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICaseOverviewWidgetFactory, Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.IEvidenceOverviewWidgetFactory
    {
    }

    public class ZaldaroAIWidgetFactory : Zaldaro.ViewModels.Dashboard.Factories.EvidenceWidgetFactories.ICaseOverviewWidgetFactory
    {
    }
}
