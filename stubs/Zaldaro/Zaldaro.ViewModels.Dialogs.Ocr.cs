// Stand-in for the OCR dialogs: only the members the program uses.
namespace Zaldaro.ViewModels.Dialogs.Ocr
{
    public interface IExtractTextFromImagesDialogFactory { }
    public class ExtractTextFromImagesDialogFactory : IExtractTextFromImagesDialogFactory { }
}
