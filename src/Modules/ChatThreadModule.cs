/*
 * Registers with Autofac the services, factories and view models behind chat threads, so that the
 * container can build the chat-threading explorer view model. Every registration here is
 * SingleInstance, so each component is created once per container and shared by everything that
 * depends on it. Keyed registrations tie the parts together: ConversationFactoryType picks which
 * conversation factory and highlighter provider a consumer gets, and the explorer is exposed only
 * under the ChatThread explorer key. Three components also register as IMessageBusClient, so all
 * of them appear when that service is resolved as a collection.
 */
using Autofac;
using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Analysis.DataProviders.ChatThreads;
using Zaldaro.Axiom.Model.Case.Api.Hits;
using Zaldaro.ChatThread;
using Zaldaro.Export.Api;
using Zaldaro.IEF.Examine.Modules.Cards;
using Zaldaro.Manager.ChatThreads;
using Zaldaro.Messaging;
using Zaldaro.Threading.Tasks;
using Zaldaro.ViewModels.Cards.ChatThreading;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.Highlighting;
using Zaldaro.ViewModels.HitItems;
using Zaldaro.ViewModels.HitItems.Artifact;
using Zaldaro.ViewModels.HitItems.ChatThread;
using Zaldaro.ViewModels.HitViews.Footer;
using Zaldaro.ViewModels.MultiItemCards;
using Zaldaro.ViewModels.NavigationItems;
using Zaldaro.ViewModels.ViewOptions;
using System.Windows.Input;

namespace Zaldaro.IEF.Examine.Modules
{
    internal class ChatThreadModule : Module
    {
        /// <summary>
        /// Fixed key strings; a keyed lookup succeeds only on an exact, case-sensitive match with
        /// the key used at registration.
        /// </summary>
        public const string TokenizerPlainKey = "TokenizerPlain";
        public const string TokenizerHashingKey = "TokenizerHashing";

        /// <summary>
        /// Keys that select one of the two ConversationHitViewModelFactory registrations below;
        /// because each key has its own registration, Artifact and Relationships yield separate
        /// singleton instances.
        /// </summary>
        public enum ConversationFactoryType
        {
            Artifact = 0,
            Relationships = 1,
        }

        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<ChatMessageFactory>().As<IChatMessageFactory>().SingleInstance();
            builder.RegisterType<ChatThreadsDataFetcher>().As<IChatThreadsDataFetcher>().SingleInstance();
            // AsSelf plus IMessageBusClient: the same single instance is returned whether a
            // consumer asks for the concrete type or receives it among the message bus clients.
            builder.RegisterType<ChatThreadsMessageBusClient>().AsSelf().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<ChatThreadStyler>().As<IChatThreadStyler>().SingleInstance();
            // The TypedParameter supplies false to the constructor parameter of type bool, while
            // the other parameters are still resolved from the container.
            builder.RegisterType<ChatThreadHtmlBuilder>().As<IChatThreadHtmlBuilder>()
                   .WithParameter(new TypedParameter(typeof(bool), false))
                   .SingleInstance();
            builder.RegisterType<ChatThreadFileNameGenerator>().As<IFileNameGenerator<IChatThread>>().SingleInstance();
            builder.RegisterType<ConversationMessagesTracker>().As<IConversationMessagesTracker>().SingleInstance();
            builder.RegisterType<VirtualArtifactHitItemProviderFactory>().As<IVirtualArtifactHitItemProviderFactory>().SingleInstance();

            // A delegate registration that runs on first resolution and, being SingleInstance,
            // only once; it throws if no ICommand is keyed under TriggerArtifactExport.
            builder.Register(c =>
                   {
                       var exportCommand = c.ResolveKeyed<ICommand>(CommandModule.ExportCommandType.TriggerArtifactExport);
                       return new ExportChatThreadPinFactory(exportCommand);
                   })
                   .As<IPinFactory<IChatThreadViewModel>>()
                   .SingleInstance();

            // Wherever the constructor asks for IHighlighterProvider, the predicate substitutes
            // the mutable provider keyed for the Artifact explorer, so this instance highlights
            // for that explorer only.
            builder.RegisterType<ConversationHitViewModelFactory>()
                   .Keyed<IVirtualItemFactory<IChatThreadViewModel>>(ConversationFactoryType.Artifact)
                   .WithParameter(
                       (pi, _) => pi.ParameterType == typeof(IHighlighterProvider),
                       (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Artifact))
                   .SingleInstance();

            // Relationships counterpart of the registration above, wired to the Relationships
            // highlighter provider instead.
            builder.RegisterType<ConversationHitViewModelFactory>()
                   .Keyed<IVirtualItemFactory<IChatThreadViewModel>>(ConversationFactoryType.Relationships)
                   .WithParameter(
                       (pi, _) => pi.ParameterType == typeof(IHighlighterProvider),
                       (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Relationships))
                   .SingleInstance();

            builder.RegisterType<ChatThreadHtmlCacheProvider>().As<IChatThreadHtmlCacheProvider>().SingleInstance();

            // Both conversation factories are registered only under keys, so this parameter
            // decides that the loader receives the Artifact one.
            builder.RegisterType<ChatThreadsLoader>()
                   .As<IChatThreadsLoader>()
                   .As<IMessageBusClient>()
                   .WithParameter(
                       (pi, _) => pi.ParameterType == typeof(IVirtualItemFactory<IChatThreadViewModel>),
                       (_, ctx) => ctx.ResolveKeyed<IVirtualItemFactory<IChatThreadViewModel>>(ConversationFactoryType.Artifact))
                   .SingleInstance();

            builder.RegisterType<ChatThreadsProvider>().As<IChatThreadsProvider>().As<IMessageBusClient>().SingleInstance();

            // Built by hand, so arguments must stay in constructor order; each array argument
            // collects every card factory registered under its key, and the result is reachable
            // only by ResolveKeyed with the ChatThread explorer key.
            builder.Register(ctx => new ChatThreadingExplorerViewModel(
                       ctx.Resolve<IEventHandlerRunner>(),
                       ctx.Resolve<IVirtualArtifactHitItemsProvider>(),
                       ctx.Resolve<IChatThreadsProvider>(),
                       ctx.Resolve<IArtifactTypeListViewModel>(),
                       ctx.ResolveKeyed<IViewDropdownViewModel>("MultiItemViewChangeDropdownKey"),
                       ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact),
                       ctx.ResolveKeyed<ISingleItemCardsProvider<IChatThreadViewModel>>(ModuleHelper.Explorer.ChatThread),
                       ctx.ResolveKeyed<ISingleItemCardsProvider<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact),
                       ctx.ResolveKeyed<IMultiItemCardFactory<IChatThreadViewModel>[]>(MultiItemCardFactoryModule.CardFactory.ChatThreadMeta),
                       ctx.ResolveKeyed<IMultiItemCardFactory<IScanArtifactRecord>[]>(MultiItemCardFactoryModule.CardFactory.ArtifactMeta),
                       ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact),
                       ctx.ResolveKeyed<ICommand>(CommandModule.ExportCommandType.ChatThreadView),
                       ctx.Resolve<ICancellationTokenSourceFactory>()))
                   .Keyed<IArtifactHitsExplorerViewModel>(ModuleHelper.Explorer.ChatThread)
                   .SingleInstance();
        }
    }
}
