// Stand-in for Zaldaro.Image.Categorization.Controls.Service: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Image.Categorization.Controls.Service
{
    public interface IMediaCategorizationListService
    {
    }

    public interface IPhotoDnaSettingsService
    {
    }

    public class MediaCategorizationListService : Zaldaro.Image.Categorization.Controls.Service.IMediaCategorizationListService
    {
    }

    public class PhotoDnaSettingsService : Zaldaro.Image.Categorization.Controls.Service.IPhotoDnaSettingsService
    {
    }
}
