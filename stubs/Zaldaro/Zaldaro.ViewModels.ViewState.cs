// Stand-in for Zaldaro.ViewModels.ViewState: the column view state managers.
namespace Zaldaro.ViewModels.ViewState
{
    public interface IColumnViewStateManager<T>
    {
    }

    public interface IPreviewCardInitialState
    {
        void RegisterThumbnailView(Zaldaro.ViewModels.ViewOptions.IViewOption thumbnailView);
    }

    public class ArtifactColumnViewStateManager : IViewStateManager, IColumnViewStateManager<Axiom.Model.Case.Api.Hits.Context.IHitDataContext>, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class ArtifactRowViewStateManager : IViewStateManager, IRowViewStateManager
    {
    }

    public class ArtifactThumbnailViewStateManager : IViewStateManager, IThumbnailViewStateManager, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public interface IRowViewStateManager
    {
    }

    public interface IThumbnailViewStateManager
    {
    }

    public interface IViewStateManager
    {
    }

    public class MultiArtifactColumnViewStateManager : IViewStateManager, IColumnViewStateManager<Axiom.Model.Case.Api.Hits.Context.IHitDataContext>, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class ViewStateExportMessageBusClient : global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }

}
