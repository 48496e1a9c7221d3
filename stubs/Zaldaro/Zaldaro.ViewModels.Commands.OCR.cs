// Stand-in for the OCR commands: only the members the program uses.
namespace Zaldaro.ViewModels.Commands.OCR
{
    public interface ICanExtractTextFromImagesChecker { }
    public class CanExtractTextFromImagesChecker : ICanExtractTextFromImagesChecker, Zaldaro.Messaging.IMessageBusClient { public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { } public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { } }
    public interface IOcrExtractTextHelper { }
    public class OcrExtractTextHelper : IOcrExtractTextHelper
    {
        public OcrExtractTextHelper(Zaldaro.Licensing.Interfaces.IFeature ocrFeature) => Feature = ocrFeature;

        public Zaldaro.Licensing.Interfaces.IFeature Feature { get; }
    }
    public interface IOcrExtractTextContainer { }
    public class OcrExtractTextContainer : IOcrExtractTextContainer { }
    public class ExtractTextFromImagesCommand : System.Windows.Input.ICommand { public event System.EventHandler CanExecuteChanged { add { } remove { } } public bool CanExecute(object parameter) => false; public void Execute(object parameter) { } }
}
