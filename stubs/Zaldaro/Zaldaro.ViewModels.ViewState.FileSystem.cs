// Stand-in for Zaldaro.ViewModels.ViewState.FileSystem: the file system column view state.
using Zaldaro.Data;
using Zaldaro.ViewModels.ViewState;

namespace Zaldaro.ViewModels.ViewState.FileSystem
{
    public class FileSystemColumnViewStateManager : IColumnViewStateManager<ISourceDataContext>, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void Initialize()
        {
        }
    }
}
