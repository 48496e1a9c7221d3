// Stand-in for Zaldaro.ViewModels.Explorers: the explorers and their single item views.
using Zaldaro.Messaging;
using System;

namespace Zaldaro.ViewModels.Explorers
{
    public interface IExplorerViewModel
    {
        Zaldaro.ViewModels.ViewOptions.IViewOption LeftNavView { get; }
    }

    public class ArtifactExplorerViewModel : IExplorerViewModel, Zaldaro.Messaging.IMessageBusClient
    {
        public Zaldaro.ViewModels.ViewOptions.IViewOption LeftNavView { get; } = new Zaldaro.ViewModels.ViewOptions.ViewOption { ViewName = "Artifacts" };
        public void UnsubscribeFromEvents(IMessageBus messageBus) { }
        public void SubscribeToEvents(IMessageBus messageBus) { }
        public ArtifactExplorerViewModel(Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitsExplorerViewModel artifactHitsExplorer, Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitsExplorerViewModel chatThreadExplorer, Zaldaro.ViewModels.ViewOptions.IViewDropdownViewModel viewDropdown) { ArtifactHitsExplorer = artifactHitsExplorer; ChatThreadExplorer = chatThreadExplorer; ViewDropdown = viewDropdown; }
        public Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitsExplorerViewModel ArtifactHitsExplorer { get; }
        public Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitsExplorerViewModel ChatThreadExplorer { get; }
        public Zaldaro.ViewModels.ViewOptions.IViewDropdownViewModel ViewDropdown { get; }
    }

    public interface IExplorerController
    {
        void Initialize(System.Collections.Generic.IDictionary<IExplorerViewModel, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker> explorerToBroker);
    }

    public interface ISingleItemCardsProvider<T> : IDisposable
    {
    }

    public interface IExplorerResetter
    {
    }

    public class ExplorerController : Zaldaro.ViewModels.Explorers.IExplorerController
    {
        public void Initialize(System.Collections.Generic.IDictionary<Zaldaro.ViewModels.Explorers.IExplorerViewModel, Zaldaro.ViewModels.InteractionEventArgs.IInteractionEventBroker> explorerToBroker) { }
    }

    public class ExplorerResetter : Zaldaro.ViewModels.Explorers.IExplorerResetter
    {
    }

    public class FilterResetter : Zaldaro.ViewModels.Explorers.IFilterResetter
    {
    }

    public interface IFilterResetter
    {
    }

    /// <summary>The log explorer that LogExplorerFactory.Create builds; it keeps the factory that holds its parts.</summary>
    public class LogExplorerViewModel : IExplorerViewModel
    {
        public LogExplorerViewModel(Zaldaro.ViewModels.Factories.LogExplorerFactory factory) => Factory = factory;
        public Zaldaro.ViewModels.Factories.LogExplorerFactory Factory { get; }
        public Zaldaro.ViewModels.ViewOptions.IViewOption LeftNavView { get; set; } = new Zaldaro.ViewModels.ViewOptions.ViewOption { ViewName = "Log" };
    }

    /// <summary>The email explorer that EmailExplorerFactory.Create builds; it keeps the factory that holds its parts.</summary>
    public class EmailExplorerViewModel : IExplorerViewModel
    {
        public EmailExplorerViewModel(Zaldaro.ViewModels.TimelineExplorerMVVM.ExplorerItemModel.BaseClasses.EmailExplorerFactory factory) => Factory = factory;
        public Zaldaro.ViewModels.TimelineExplorerMVVM.ExplorerItemModel.BaseClasses.EmailExplorerFactory Factory { get; }
        public Zaldaro.ViewModels.ViewOptions.IViewOption LeftNavView { get; set; } = new Zaldaro.ViewModels.ViewOptions.ViewOption { ViewName = "Email" };
    }
}
