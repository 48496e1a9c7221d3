// Stand-in for Zaldaro.ViewModels.MediaCategories.Settings (the media category settings dialog command): only the members src/ uses.
namespace Zaldaro.ViewModels.MediaCategories.Settings
{
    public class MediaCategoriesSettingsDialogCommand : global::System.Windows.Input.ICommand
    {
        public event System.EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => false;
        public void Execute(object parameter) { }
    }

    public class CorporateAwareMediaCategorizationListService : Zaldaro.Image.Categorization.Controls.Service.IMediaCategorizationListService
    {
    }

    public interface IMediaCategoriesSettingsDialogFactory
    {
    }

    public interface IMediaCategoriesSettingsTabFactory
    {
    }

    public interface IMediaCategorySettingService
    {
    }

    public class MediaCategoriesSettingsDialogFactory : Zaldaro.ViewModels.MediaCategories.Settings.IMediaCategoriesSettingsDialogFactory
    {
    }

    public class MediaCategoriesSettingsTabFactory : Zaldaro.ViewModels.MediaCategories.Settings.IMediaCategoriesSettingsTabFactory
    {
    }

    public class MediaCategoryOpenReminderSettingsBarItem : Zaldaro.Analysis.DataProviders.MediaCategories.IMediaCategoryHeaderBarItem
    {
    }

    public class MediaCategorySettingService : Zaldaro.ViewModels.MediaCategories.Settings.IMediaCategorySettingService
    {
    }
}
