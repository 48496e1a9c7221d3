// Stand-in for Zaldaro.ViewModels.FilterBar: the filter bar's factories.
using Zaldaro.Messaging;
namespace Zaldaro.ViewModels.FilterBar
{
    public interface IColumnFilterTabItemFactory
    {
        void Initialize();
    }
}
namespace Zaldaro.ViewModels.FilterBar
{
    public interface IFilterBarViewModel { }
    public interface IFilterListener { }
    public interface IFilterNameLookup { }
    public class DynamicFilterViewModel : IFilterListener, Zaldaro.ViewModels.FilterBar.SavedFilters.IFilterViewModel, Zaldaro.Messaging.IMessageBusClient {
        public void UnsubscribeFromEvents(IMessageBus messageBus) { }
        public void SubscribeToEvents(IMessageBus messageBus) { }
    }
}
namespace Zaldaro.ViewModels.FilterBar
{
    public interface IArtifactFilterOptionProvider { }

    public interface IDateTimeGetter
    {
    }
}
