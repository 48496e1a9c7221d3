// Stand-in for Zaldaro.ViewModels.NavigationItems.Breadcrumb: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.NavigationItems.Breadcrumb
{
    public interface IBreadcrumb<T>
    {
    }

    public class RegistryBreadcrumb : Zaldaro.ViewModels.NavigationItems.Breadcrumb.IBreadcrumb<Zaldaro.Application.RegistryViewer.Model.IRegItem>, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
