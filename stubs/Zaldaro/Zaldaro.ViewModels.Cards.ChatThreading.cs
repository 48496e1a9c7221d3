// Stand-in for Zaldaro.ViewModels.Cards.ChatThreading: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.ViewModels.Cards.ChatThreading
{
    public class ChatThreadingExplorerViewModel : Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitsExplorerViewModel
    {
        public ChatThreadingExplorerViewModel(Zaldaro.Messaging.IEventHandlerRunner eventHandlerRunner, Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItemsProvider virtualArtifactHitItemsProvider, Zaldaro.Analysis.DataProviders.ChatThreads.IChatThreadsProvider chatThreadsProvider, Zaldaro.ViewModels.HitItems.Artifact.IArtifactTypeListViewModel artifactTypeListViewModel, Zaldaro.ViewModels.ViewOptions.IViewDropdownViewModel viewDropdownViewModel, Zaldaro.Analysis.Data.DataSets.IArtifactContextUpdater artifactContextUpdater, Zaldaro.ViewModels.Explorers.ISingleItemCardsProvider<Zaldaro.ViewModels.HitItems.ChatThread.IChatThreadViewModel> singleItemCardsProvider, Zaldaro.ViewModels.Explorers.ISingleItemCardsProvider<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem> singleItemCardsProvider2, Zaldaro.ViewModels.MultiItemCards.IMultiItemCardFactory<Zaldaro.ViewModels.HitItems.ChatThread.IChatThreadViewModel>[] multiItemCardFactory, Zaldaro.ViewModels.MultiItemCards.IMultiItemCardFactory<Zaldaro.Axiom.Model.Case.Api.Hits.IScanArtifactRecord>[] multiItemCardFactory2, Zaldaro.ViewModels.FilterBar.IFilterBarViewModel filterBarViewModel, System.Windows.Input.ICommand command, Zaldaro.Threading.Tasks.ICancellationTokenSourceFactory cancellationTokenSourceFactory) { EventHandlerRunner = eventHandlerRunner; VirtualArtifactHitItemsProvider = virtualArtifactHitItemsProvider; ChatThreadsProvider = chatThreadsProvider; ArtifactTypeListViewModel = artifactTypeListViewModel; ViewDropdownViewModel = viewDropdownViewModel; ArtifactContextUpdater = artifactContextUpdater; SingleItemCardsProvider = singleItemCardsProvider; SingleItemCardsProvider2 = singleItemCardsProvider2; MultiItemCardFactory = multiItemCardFactory; MultiItemCardFactory2 = multiItemCardFactory2; FilterBarViewModel = filterBarViewModel; Command = command; CancellationTokenSourceFactory = cancellationTokenSourceFactory; }
        public Zaldaro.Messaging.IEventHandlerRunner EventHandlerRunner { get; }
        public Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItemsProvider VirtualArtifactHitItemsProvider { get; }
        public Zaldaro.Analysis.DataProviders.ChatThreads.IChatThreadsProvider ChatThreadsProvider { get; }
        public Zaldaro.ViewModels.HitItems.Artifact.IArtifactTypeListViewModel ArtifactTypeListViewModel { get; }
        public Zaldaro.ViewModels.ViewOptions.IViewDropdownViewModel ViewDropdownViewModel { get; }
        public Zaldaro.Analysis.Data.DataSets.IArtifactContextUpdater ArtifactContextUpdater { get; }
        public Zaldaro.ViewModels.Explorers.ISingleItemCardsProvider<Zaldaro.ViewModels.HitItems.ChatThread.IChatThreadViewModel> SingleItemCardsProvider { get; }
        public Zaldaro.ViewModels.Explorers.ISingleItemCardsProvider<Zaldaro.ViewModels.HitItems.Artifact.IVirtualArtifactHitItem> SingleItemCardsProvider2 { get; }
        public Zaldaro.ViewModels.MultiItemCards.IMultiItemCardFactory<Zaldaro.ViewModels.HitItems.ChatThread.IChatThreadViewModel>[] MultiItemCardFactory { get; }
        public Zaldaro.ViewModels.MultiItemCards.IMultiItemCardFactory<Zaldaro.Axiom.Model.Case.Api.Hits.IScanArtifactRecord>[] MultiItemCardFactory2 { get; }
        public Zaldaro.ViewModels.FilterBar.IFilterBarViewModel FilterBarViewModel { get; }
        public System.Windows.Input.ICommand Command { get; }
        public Zaldaro.Threading.Tasks.ICancellationTokenSourceFactory CancellationTokenSourceFactory { get; }
    }
}
