// Stand-in for Zaldaro.ViewModels.Cards.ZippedAttachments: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.Cards.ZippedAttachments
{
    public interface IZippedAttachmentPreviewCardFactory
    {
    }

    public class ZippedAttachmentPreviewCardFactory : Zaldaro.ViewModels.Cards.ZippedAttachments.IZippedAttachmentPreviewCardFactory
    {
    }
}
