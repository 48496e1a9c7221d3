/*
 * Wires interaction event brokers to the view options and view models they switch to. Bootstrap
 * gives each artifact-view broker its target view option and gives the conversation broker its
 * view model. It hands the same world map view model to both the map broker and the world map
 * command factory. It also subscribes to the recursive file-system broker so that each raise
 * drives the recursive file dropdown. Nothing here raises events; Bootstrap only sets properties
 * and adds one handler.
 */
using System.Diagnostics.CodeAnalysis;
using Zaldaro.Data;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.ViewOptions;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.ViewOptions.DropdownOptions;
using Zaldaro.ViewModels.HitViews;
using Zaldaro.Contracts;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class EventBrokerBootstrapper : IBootstrapper
    {
        private readonly IArtifactSingleColumnViewOption _columnViewViewOption;
        private readonly IWorldMapViewModel _worldMapViewModel;
        private readonly IArtifactThumbnailViewOption _thumbnailViewModel;
        private readonly IConversationViewModel _conversationViewModel;
        private readonly DropdownViewModel _recursiveFileDropdownViewModel;

        private readonly IInteractionArtifactViewOptionEventBroker _switchToArtifactColumnViewEventBroker;
        private readonly IInteractionArtifactViewOptionEventBroker _switchToMapEventBroker;
        private readonly IInteractionArtifactViewOptionEventBroker _switchToArtifactThumbnailEventBroker;
        private readonly IInteractionConversationEventBroker _switchToConversationExplorerBroker;
        private readonly IInteractionEventBroker _switchToFileSystemRecursiveBroker;
        private readonly IWorldMapCommandFactory _worldMapCommandFactory;

        /// <summary>
        /// Three parameters share the IInteractionArtifactViewOptionEventBroker type, so which
        /// broker lands in which field depends only on argument order: column view, then map, then
        /// thumbnail.
        /// </summary>
        public EventBrokerBootstrapper(IArtifactSingleColumnViewOption columnViewViewOption, IWorldMapViewModel worldMapViewModel, IArtifactThumbnailViewOption thumbnailViewModel, IConversationViewModel conversationViewModel, DropdownViewModel recursiveFileDropdownViewModel, IInteractionArtifactViewOptionEventBroker switchToArtifactColumnViewEventBroker, IInteractionArtifactViewOptionEventBroker switchToMapEventBroker, IInteractionArtifactViewOptionEventBroker switchToArtifactThumbnailEventBroker, IInteractionConversationEventBroker switchToConversationExplorerBroker, IInteractionEventBroker switchToFileSystemRecursiveBroker, IWorldMapCommandFactory worldMapCommandFactory)
        {
            _columnViewViewOption = columnViewViewOption;
            _worldMapViewModel = worldMapViewModel;
            _thumbnailViewModel = thumbnailViewModel;
            _conversationViewModel = conversationViewModel;
            _recursiveFileDropdownViewModel = recursiveFileDropdownViewModel;
            _switchToArtifactColumnViewEventBroker = switchToArtifactColumnViewEventBroker;
            _switchToArtifactThumbnailEventBroker = switchToArtifactThumbnailEventBroker;
            _switchToConversationExplorerBroker = switchToConversationExplorerBroker;
            _switchToMapEventBroker = switchToMapEventBroker;
            _switchToFileSystemRecursiveBroker = switchToFileSystemRecursiveBroker;
            _worldMapCommandFactory = worldMapCommandFactory;
        }

        public void Bootstrap()
        {
            _switchToArtifactColumnViewEventBroker.ViewOption = _columnViewViewOption;
            _switchToMapEventBroker.ViewOption = _worldMapViewModel;
            _switchToArtifactThumbnailEventBroker.ViewOption = _thumbnailViewModel;
            _switchToConversationExplorerBroker.ConversationViewModel = _conversationViewModel;
            // Same instance as the map broker's view option, so map commands and map switching act
            // on one view model.
            _worldMapCommandFactory.WorldMapViewOption = _worldMapViewModel;
            
            
            // Sender and args are ignored; every raise simulates a click on the dropdown entry at
            // index 1, with null as the second argument. Each Bootstrap call adds another handler,
            // so after a second call each raise would click twice.
            _switchToFileSystemRecursiveBroker.EventRaised += (s, args)=> _recursiveFileDropdownViewModel.HandleOptionClicked(_recursiveFileDropdownViewModel.DropdownOptions[1], null); }
    }
}
