/*
 * Registers keyboard shortcuts with the global key binding provider, then wires the per-explorer
 * view bindings and hands the provider to the main view model. Each simple binding is turned into
 * a WPF KeyBinding that carries its command, key and modifiers. The steps run in this order, so
 * the main view model gets the provider only after both the global and the view bindings are in
 * place.
 */
using System.Collections.Generic;
using System.Linq;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.KeyBindings;


namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    /// <summary>
    /// Bootstraps the KeyBindings for Examine.
    /// </summary>
    public class KeyBindingBootstrapper : IBootstrapper
    {
        private readonly IKeyBindingProvider _globalKeyBindings;
        private readonly List<ISimpleKeyBinding> _keyBindings;
        private readonly IDictionary<IExplorerViewModel, IInteractionEventBroker> _explorerToBrokerMap;
        private readonly IMainViewModel _mainViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyBindingBootstrapper"/> class.
        /// </summary>
        public KeyBindingBootstrapper(
            IKeyBindingProvider globalKeyBindings,
            IEnumerable<ISimpleKeyBinding> keyBindings,
            IDictionary<IExplorerViewModel, IInteractionEventBroker> explorerToBrokerMap,
            IMainViewModel mainViewModel)
        {
            _globalKeyBindings = globalKeyBindings;
            _explorerToBrokerMap = explorerToBrokerMap;
            // The injected sequence is copied into a list once, so Bootstrap iterates a fixed
            // snapshot rather than enumerating the source again.
            _keyBindings = keyBindings.ToList();
            _mainViewModel = mainViewModel;
        }

        /// <summary>
        /// Bootstraps this instance.
        /// </summary>
        public void Bootstrap()
        {
            foreach (var binding in _keyBindings)
            {
                // A new KeyBinding is created for every entry, so running Bootstrap twice would
                // add each shortcut to the provider a second time.
                _globalKeyBindings.Add(new System.Windows.Input.KeyBinding(binding.Command, binding.Key, binding.Modifiers));
            }

            _globalKeyBindings.BootstrapViewBindings(_explorerToBrokerMap);

            _mainViewModel.SetupKeybindings(_globalKeyBindings);
        }
    }
}
