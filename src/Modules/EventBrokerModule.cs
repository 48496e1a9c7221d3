/*
 * Registers the application's event brokers in Autofac, giving each key its own singleton, so any
 * code that resolves the same key gets the same broker while different keys stay separate. Keys
 * come from the three nested enums and the ConversationEvent string, and Load maps each key to
 * exactly one broker type. An enum value with no matching registration fails when it is resolved,
 * so a new enum member needs a registration in Load. The SwitchToMediaExplorer broker is the only
 * one here built with a constructor argument, and the only one also exposed without a key.
 */
namespace Zaldaro.IEF.Examine.Modules
{
   using Autofac;
   using Zaldaro.ViewModels.InteractionEventArgs;

  /// <summary>
  /// http://docs.autofac.org/en/latest/configuration/modules.html
  /// </summary>
  internal class EventBrokerModule : Module
  {
    /// <summary>
    /// Keys for plain InteractionEventBroker instances. Autofac matches a key by Equals on the
    /// boxed enum value, so callers must resolve with this enum type, not its underlying integer.
    /// </summary>
    public enum EventBroker
    {
      SwitchToArtifact,
      SwitchToFileSystem,
      SwitchToFileSystemRecursive,
      SwitchToRegistry,
      SwitchToDashboardExplorer,
      SwitchToSuperTimelineExplorer,
      SwitchToMediaExplorer,
      SwitchToEmailExplorer,
      SwitchToSuperTimelineNoBuild,
      SwitchToMediaExplorerNoBuild,
      SwitchToRelationship,
      ResetCurrentExplorer,
      ResetCurrentFilter,
      RefreshSourceStream,
      RefreshCase,
      TriggerExport,
      RefreshDetailsCard,
      FocusOnItemsEvent,
      ResetRelationshipBrowserEvent
    }

    /// <summary>
    /// Keys for InteractionStateChangedEventBroker instances; each value gets its own singleton
    /// even though all three share one type.
    /// </summary>
    public enum StateChangedEventBroker
    {
      CanExecuteExport,
      RelationshipViewActive,
      CanClassifyHits
    }

    /// <summary>
    /// Keys for InteractionArtifactViewOptionEventBroker instances; the three values yield three
    /// distinct brokers of the same type.
    /// </summary>
    public enum ArtifactViewOptionEventBroker
    {
      SwitchToArtifactColumnView,
      SwitchToArtifactThumbnail,
      SwitchToArtifactMap
    }

    /// <summary>
    /// String key for the single conversation broker. Key comparison is exact, so a different
    /// string or a different letter case finds no component.
    /// </summary>
    public const string ConversationEvent = @"ConversationEvent";

    /// <summary>
    /// Each registration below is its own Autofac component, so SingleInstance caches one broker
    /// per key rather than one for the whole type; state held by one key's broker is not visible
    /// through another key.
    /// </summary>
    protected override void Load(ContainerBuilder builder)
    {
      builder.RegisterType<InteractionEventBroker>()
             .Keyed<IInteractionEventBroker>(EventBroker.SwitchToArtifact)
             .SingleInstance();

      builder.RegisterType<InteractionEventBroker>()
             .Keyed<IInteractionEventBroker>(EventBroker.SwitchToFileSystem)
             .SingleInstance();

      builder.RegisterType<InteractionEventBroker>()
             .Keyed<IInteractionEventBroker>(EventBroker.SwitchToFileSystemRecursive)
             .SingleInstance();

      builder.RegisterType<InteractionEventBroker>()
             .Keyed<IInteractionEventBroker>(EventBroker.SwitchToRegistry)
             .SingleInstance();

      builder.RegisterType<InteractionEventBroker>()
             .Keyed<IInteractionEventBroker>(EventBroker.SwitchToDashboardExplorer)
             .SingleInstance();

      builder.RegisterType<InteractionEventBroker>()
             .Keyed<IInteractionEventBroker>(EventBroker.SwitchToSuperTimelineExplorer)
             .SingleInstance();

      // The delegate calls Dispatcher.Invoke with an empty action at ContextIdle priority; Invoke
      // blocks the caller until the dispatcher has run queued work of higher priority, such as
      // layout and rendering. App.Current is read only when the delegate runs, not at
      // registration. The .As call also makes this same instance the result of resolving
      // IInteractionEventBroker without a key.
      builder.Register(c => new InteractionEventBroker(() =>
              {
                App.Current.Dispatcher.Invoke(() =>
                        {
                        },
                        System.Windows.Threading.DispatcherPriority.ContextIdle);
              }))
             .As<IInteractionEventBroker>()
             .Keyed<IInteractionEventBroker>(EventBroker.SwitchToMediaExplorer)
             .SingleInstance();

      builder.RegisterType<InteractionEventBroker>()
             .Keyed<IInteractionEventBroker>(EventBroker.SwitchToSuperTimelineNoBuild)
             .SingleInstance();

      builder.RegisterType<InteractionEventBroker>()
             .Keyed<IInteractionEventBroker>(EventBroker.SwitchToMediaExplorerNoBuild)
             .SingleInstance();

      builder.RegisterType<InteractionEventBroker>()
             .Keyed<IInteractionEventBroker>(EventBroker.SwitchToRelationship)
             .SingleInstance();

      builder.RegisterType<InteractionEventBroker>()
             .Keyed<IInteractionEventBroker>(EventBroker.ResetCurrentExplorer)
             .SingleInstance();

      builder.RegisterType<InteractionEventBroker>()
             .Keyed<IInteractionEventBroker>(EventBroker.ResetCurrentFilter)
             .SingleInstance();

      builder.RegisterType<InteractionEventBroker>()
             .Keyed<IInteractionEventBroker>(EventBroker.RefreshSourceStream)
             .SingleInstance();

      builder.RegisterType<InteractionEventBroker>()
             .Keyed<IInteractionEventBroker>(EventBroker.RefreshCase)
             .SingleInstance();

      builder.RegisterType<InteractionEventBroker>()
             .Keyed<IInteractionEventBroker>(EventBroker.TriggerExport)
             .SingleInstance();

      builder.RegisterType<InteractionEventBroker>()
             .Keyed<IInteractionEventBroker>(EventBroker.RefreshDetailsCard)
             .SingleInstance();

      builder.RegisterType<InteractionEventBroker>()
               .Keyed<IInteractionEventBroker>(EventBroker.FocusOnItemsEvent)
               .SingleInstance();

      builder.RegisterType<InteractionEventBroker>()
             .Keyed<IInteractionEventBroker>(EventBroker.ResetRelationshipBrowserEvent)
             .SingleInstance();

      // Only the ConversationEvent constant resolves this broker; it is the one registration here
      // keyed by a string rather than an enum.
      builder.RegisterType<InteractionConversationEventBroker>()
             .Keyed<IInteractionConversationEventBroker>(ConversationEvent)
             .SingleInstance();

      builder.RegisterType<InteractionStateChangedEventBroker>()
             .Keyed<IInteractionStateChangedEventBroker>(StateChangedEventBroker.CanExecuteExport)
             .SingleInstance();

      builder.RegisterType<InteractionStateChangedEventBroker>()
             .Keyed<IInteractionStateChangedEventBroker>(StateChangedEventBroker.RelationshipViewActive)
             .SingleInstance();

      builder.RegisterType<InteractionStateChangedEventBroker>()
             .Keyed<IInteractionStateChangedEventBroker>(StateChangedEventBroker.CanClassifyHits)
             .SingleInstance();

      // Registration order does not matter for these keyed components, because the keys are
      // distinct and Autofac creates each instance lazily on first request.
      builder.RegisterType<InteractionArtifactViewOptionEventBroker>()
             .Keyed<IInteractionArtifactViewOptionEventBroker>(ArtifactViewOptionEventBroker.SwitchToArtifactColumnView)
             .SingleInstance();

      builder.RegisterType<InteractionArtifactViewOptionEventBroker>()
             .Keyed<IInteractionArtifactViewOptionEventBroker>(ArtifactViewOptionEventBroker.SwitchToArtifactThumbnail)
             .SingleInstance();

      builder.RegisterType<InteractionArtifactViewOptionEventBroker>()
             .Keyed<IInteractionArtifactViewOptionEventBroker>(ArtifactViewOptionEventBroker.SwitchToArtifactMap)
             .SingleInstance();
    }
  }
}
