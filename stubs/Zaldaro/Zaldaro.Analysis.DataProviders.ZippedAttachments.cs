// Stand-in for Zaldaro.Analysis.DataProviders.ZippedAttachments (the zipped attachment saver): only the members src/ uses.
namespace Zaldaro.Analysis.DataProviders.ZippedAttachments
{
    public interface IZippedAttachmentSaver
    {
    }

    public class ZippedAttachmentSaver : IZippedAttachmentSaver
    {
    }
}
