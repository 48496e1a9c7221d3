// Stand-in for the media categorization events.
namespace Zaldaro.Analysis.DataProviders.MediaCategories
{
    public class MediaCategorizedTelemetryEventArgs : System.EventArgs
    {
        public string EventAction { get; set; }
        public string EventLabel { get; set; }
    }

    public class MediaCategorizedFirstTimeTelemetryEventArgs : System.EventArgs
    {
    }

    public class MediaCategoriesEndGradingTimeTelemetryEventArgs : System.EventArgs
    {
        public string EventLabel { get; set; }
    }

    public class MediaCategoriesBreakTimerTelemetryEventArgs : System.EventArgs
    {
        public string EventLabel { get; set; }
    }

    public class MediaCategoryOfficerWellnessSettingsChangedTelemetryEventArgs : System.EventArgs
    {
        public string EventAction { get; set; }
        public string EventLabel { get; set; }
    }

    public class MediaCategorizationCategoryGoalReachedEventArgs : System.EventArgs
    {
        public string EventLabel { get; set; }
    }

    public class MediaCategorizationMuteOptionChangedEventArgs : System.EventArgs
    {
        public bool IsMuted { get; set; }
    }

    public class MediaCategorizationObfuscationOptionChangedEventArgs : System.EventArgs
    {
        public string IllegalContentDisplay { get; set; }
    }

    public class DualMediaCategoryStepFactory : Zaldaro.Image.Categorization.Controls.ViewModel.IMediaCategoryStepFactory
    {
    }

    public class DualSaveMediaCategoriesFactory : Zaldaro.Image.Categorization.Controls.ViewModel.ISaveMediaCategoriesFactory
    {
    }

    public interface IMediaCategoryHeaderBarGoalItemController
    {
    }

    public interface IMediaCategoryHeaderBarItem
    {
    }

    public interface IMediaCategoryListImportExportService
    {
    }

    public interface IMediaCategoryManagerCache
    {
    }

    public interface IMediaCategoryMetadataProvider
    {
    }

    public interface IMediaCategorySettingsProvider
    {
    }

    public interface ISaveMediaCategoriesService
    {
    }

    public interface ISaveUserDefinedMediaCategoriesDialogFactory
    {
    }

    public class MediaCategoriesMessageBusClient : Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class MediaCategoryHeaderBar : Zaldaro.ViewModels.HeaderBar.IHeaderBar, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class MediaCategoryHeaderBarCategorizationGoalItem : Zaldaro.Analysis.DataProviders.MediaCategories.IMediaCategoryHeaderBarItem
    {
    }

    public class MediaCategoryHeaderBarSoundLevelItem : Zaldaro.Analysis.DataProviders.MediaCategories.IMediaCategoryHeaderBarItem
    {
    }

    public class MediaCategoryListImportExportService : Zaldaro.Analysis.DataProviders.MediaCategories.IMediaCategoryListImportExportService
    {
    }

    public class MediaCategoryManagerCache : Zaldaro.Analysis.DataProviders.MediaCategories.IMediaCategoryManagerCache
    {
    }

    public class MediaCategoryMetadataProvider : Zaldaro.Analysis.DataProviders.MediaCategories.IMediaCategoryMetadataProvider
    {
        public MediaCategoryMetadataProvider(Zaldaro.Image.Categorization.Controls.Service.IMediaCategorizationListService mediaCategorizationListService) { }
    }

    public class MediaCategorySettingsProvider : Zaldaro.Analysis.DataProviders.MediaCategories.IMediaCategorySettingsProvider
    {
    }

    public class MediaCategoryTimerHeaderBarItem : Zaldaro.Analysis.DataProviders.MediaCategories.IMediaCategoryHeaderBarItem
    {
    }

    public class SaveMediaCategoriesService : Zaldaro.Analysis.DataProviders.MediaCategories.ISaveMediaCategoriesService
    {
    }

    public class SaveUserDefinedMediaCategoriesDialogFactory : Zaldaro.Analysis.DataProviders.MediaCategories.ISaveUserDefinedMediaCategoriesDialogFactory
    {
    }

    public class MediaCategoriesRequest
    {
    }
}
