// Stand-in for Zaldaro.ViewModels.KeyBindings: the key bindings' providers and kinds.
namespace Zaldaro.ViewModels.KeyBindings
{
    public interface ISimpleKeyBinding
    {
        System.Windows.Input.ICommand Command { get; }
        System.Windows.Input.Key Key { get; }
        System.Windows.Input.ModifierKeys Modifiers { get; }
    }

    public interface IKeyBindingProvider
    {
        System.Collections.Generic.IReadOnlyCollection<System.Windows.Input.KeyBinding> KeyBindings { get; }
        void Add(System.Windows.Input.KeyBinding keyBinding);
        void BootstrapViewBindings(System.Collections.Generic.IDictionary<Zaldaro.ViewModels.Explorers.IExplorerViewModel, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker> explorerToBrokerMap);
    }

    public class ExplorerKeyBindingHelper : IExplorerKeyBindingHelper
    {
    }

    public interface IExplorerKeyBindingHelper
    {
    }

    public class ShortcutKeyBinding
    {
        public ShortcutKeyBinding(System.Windows.Input.Key key, System.Windows.Input.ModifierKeys modifiers)
        {
            Key = key;
            Modifiers = modifiers;
        }

        public System.Windows.Input.Key Key { get; }
        public System.Windows.Input.ModifierKeys Modifiers { get; }
    }

    public class SimpleKeyBinding : ISimpleKeyBinding
    {
        public SimpleKeyBinding(System.Windows.Input.ICommand command, System.Windows.Input.Key key, System.Windows.Input.ModifierKeys modifiers)
        {
            Command = command;
            Key = key;
            Modifiers = modifiers;
        }

        public System.Windows.Input.ICommand Command { get; }
        public System.Windows.Input.Key Key { get; }
        public System.Windows.Input.ModifierKeys Modifiers { get; }
    }

    /// <summary>Keeps the key bindings added to it (held untyped so the class loads where WPF is missing).</summary>
    public class KeyBindingProvider : IKeyBindingProvider
    {
        private readonly System.Collections.Generic.List<object> _keyBindings = new System.Collections.Generic.List<object>();

        public System.Collections.Generic.IReadOnlyCollection<System.Windows.Input.KeyBinding> KeyBindings => System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<System.Windows.Input.KeyBinding>(_keyBindings));
        public void Add(System.Windows.Input.KeyBinding keyBinding) => _keyBindings.Add(keyBinding);
        public void BootstrapViewBindings(System.Collections.Generic.IDictionary<global::Zaldaro.ViewModels.Explorers.IExplorerViewModel, global::Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker> explorerToBrokerMap) { }
    }
}
