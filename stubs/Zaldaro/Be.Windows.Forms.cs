// Stand-in for Be.Windows.Forms: the types the explorer, card, filter and hit view modules register and resolve.
namespace Be.Windows.Forms
{
    public class ByteProviderFactory : Be.Windows.Forms.IByteProviderFactory
    {
    }

    public interface IByteProviderFactory
    {
    }
}
