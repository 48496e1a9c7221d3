// Stand-in for the find similar coordinators: only the members the program uses.
namespace Zaldaro.ViewModels.Commands.FindSimilarImages.Coordinators
{
    public class FindSimilarCaseImageCoordinator : Zaldaro.ViewModels.Commands.FindSimilarImages.IFindSimilarCoordinator, Zaldaro.Messaging.IMessageBusClient { public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { } public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { } }
    public class FindSimilarExternalImageCoordinator : Zaldaro.ViewModels.Commands.FindSimilarImages.IFindSimilarCoordinator, Zaldaro.Messaging.IMessageBusClient { public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { } public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { } }
    public class ShowPicturePopupCoordinator : Zaldaro.ViewModels.Commands.FindSimilarImages.IFindSimilarCoordinator { }
}
