// Stand-in for the Zaldaro.ViewModels interaction events: what the views report, kept as set.
namespace Zaldaro.ViewModels.InteractionEventArgs
{
    public interface IInteractionArtifactViewOptionEventBroker
    {
        Zaldaro.ViewModels.ViewOptions.IViewOption ViewOption { get; set; }
    }

    public interface IInteractionConversationEventBroker
    {
        Zaldaro.ViewModels.HitViews.IConversationViewModel ConversationViewModel { get; set; }
    }

    public interface IInteractionEventBroker
    {
        event System.EventHandler EventRaised;
        void RaiseEvent();
    }

    /// <summary>Raises its event to whoever listens.</summary>
    public class InteractionEventBroker : IInteractionEventBroker
    {
        private readonly System.Action _beforeRaise;

        public InteractionEventBroker()
        {
        }

        /// <summary>The callback runs each time before the event is raised.</summary>
        public InteractionEventBroker(System.Action beforeRaise) => _beforeRaise = beforeRaise;

        public event System.EventHandler EventRaised;
        public void RaiseEvent()
        {
            _beforeRaise?.Invoke();
            EventRaised?.Invoke(this, System.EventArgs.Empty);
        }
    }

    public class FindSimilarImageTypeEventArgs : System.EventArgs
    {
        public string ImageType { get; set; }
    }

    public class MapPreviewCardChangedEventArgs : System.EventArgs
    {
        public string ActionName { get; set; }
        public string Label { get; set; }
    }

    public class TimelineGraphStateActionEventArgs : System.EventArgs
    {
        public string Action { get; set; }
    }

    public class PortableCaseTutorialLinkEventArgs : System.EventArgs
    {
    }
}
namespace Zaldaro.ViewModels.InteractionEventArgs
{
    public class SettingScrollData : Zaldaro.Utilities.Windows.View.ISettingScrollData
    {
        public SettingScrollData(System.Type viewModelType, string scrollKey) { }
    }
}
namespace Zaldaro.ViewModels.InteractionEventArgs
{
    public interface IInteractionStateChangedEventBroker { }

    public class InteractionArtifactViewOptionEventBroker : IInteractionArtifactViewOptionEventBroker
    {
        public Zaldaro.ViewModels.ViewOptions.IViewOption ViewOption { get; set; }
    }

    public class InteractionConversationEventBroker : IInteractionConversationEventBroker
    {
        public Zaldaro.ViewModels.HitViews.IConversationViewModel ConversationViewModel { get; set; }
    }

    public class InteractionStateChangedEventBroker : IInteractionStateChangedEventBroker
    {
    }

    public class EmailInteractionEventBroker : InteractionEventBroker, Zaldaro.ViewModels.InteractionEventArgs.IEmailInteractionEventBroker
    {
    }

    public interface IEmailInteractionEventBroker : IInteractionEventBroker
    {
    }

    public interface ILogInteractionEventBroker : IInteractionEventBroker
    {
    }

    public class LogInteractionEventBroker : InteractionEventBroker, Zaldaro.ViewModels.InteractionEventArgs.ILogInteractionEventBroker
    {
    }
}
