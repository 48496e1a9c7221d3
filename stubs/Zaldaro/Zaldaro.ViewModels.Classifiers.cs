// Stand-in for the classifier view models: only the members the program uses.
namespace Zaldaro.ViewModels.Classifiers
{
    public interface IAnalyticsShowResultsHelper { }
    public class AnalyticsShowMediaResults : IAnalyticsShowResultsHelper { }
    public class AnalyticsShowArtifactsResults : IAnalyticsShowResultsHelper { }
    public class AnalyticsJobController : Zaldaro.Messaging.IMessageBusClient { public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { } public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { } }
    public class OcrFeatureController : Zaldaro.Messaging.IMessageBusClient
    {
        public OcrFeatureController(Zaldaro.Model.JobKeys.IJobTypeKey jobTypeKey, Zaldaro.Licensing.Interfaces.IFeature feature) => Feature = feature;

        public Zaldaro.Licensing.Interfaces.IFeature Feature { get; }
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
    public class OcrJobController : Zaldaro.Messaging.IMessageBusClient { public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { } public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { } }
}
namespace Zaldaro.ViewModels.Classifiers
{
    public interface IClassifierViewModelFactory { }
    public class ClassifierViewModelFactory : IClassifierViewModelFactory { }
    public interface IRunClassifiersDialogFactory { }
    public class RunClassifiersDialogFactory : IRunClassifiersDialogFactory
    {
        public RunClassifiersDialogFactory(Zaldaro.Manager.MutableTagsComments.IMutableTagsCommentsSyncController syncController) => SyncController = syncController;

        public Zaldaro.Manager.MutableTagsComments.IMutableTagsCommentsSyncController SyncController { get; }
    }
    public interface ICanRunClassifiersChecker { }
    public class CanRunClassifiersChecker : ICanRunClassifiersChecker, Zaldaro.Messaging.IMessageBusClient { public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { } public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { } }
    public class RunChatClassifiersCommand : System.Windows.Input.ICommand { public event System.EventHandler CanExecuteChanged { add { } remove { } } public bool CanExecute(object parameter) => false; public void Execute(object parameter) { } }
    public class RunPictureClassifiersCommand : System.Windows.Input.ICommand { public event System.EventHandler CanExecuteChanged { add { } remove { } } public bool CanExecute(object parameter) => false; public void Execute(object parameter) { } }
}
