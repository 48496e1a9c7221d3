// Stand-in for Zaldaro.ViewModels.Cards.DataTypeDetectors: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.Cards.DataTypeDetectors
{
    public interface IPdfDataDetector
    {
    }

    public class PdfDataDetector : Zaldaro.ViewModels.Cards.DataTypeDetectors.IPdfDataDetector
    {
    }
}
