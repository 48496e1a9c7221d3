// Stand-in for the find similar controllers: only the members the program uses.
namespace Zaldaro.ViewModels.Commands.FindSimilarImages.Controllers
{
    public class FindSimilarStateController : Zaldaro.Messaging.IMessageBusClient { public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { } public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { } }
    public class FindSimilarImagesFileSystemController { }
    public class FindSimilarImagesArtifactExplorerController { }
    public class FindSimilarImagesMediaExplorerController { }
    public interface IFindSimilarControllerMapper { }
    public class FindSimilarControllerMapper : IFindSimilarControllerMapper { }
}
