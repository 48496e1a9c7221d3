/*
 * Wires the artifact services and view models into an Autofac container, and every registration
 * here is a single instance shared for the container's lifetime. Load first adds the identifier
 * services, then data, localization and loader services. Next come delegate and loader
 * registrations that pull members off already registered services, then keyed context updaters and
 * the dropdown, and last the view models that consume them. The hits explorer view model is built
 * by hand from many keyed brokers. The artifact explorer view model picks between two keyed hits
 * explorers by constructor parameter name. The constructor flag only decides whether the hits
 * explorer gets a thumbnail header bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Autofac;
using Zaldaro.Analysis.Data;
using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Analysis.DataProviders.Artifacts;
using Zaldaro.Analysis.DataProviders.Identifiers;
using Zaldaro.Artifacts.Api;
using Zaldaro.Axiom.Model.Case.Api.Artifacts;
using Zaldaro.Axiom.Model.Case.Api.Hits;
using Zaldaro.Export.Api;
using Zaldaro.Export.Api.Translation;
using Zaldaro.IEF.Examine.ArtifactMetadataLookupHelpers;
using Zaldaro.IEF.Examine.Modules.Cards;
using Zaldaro.Manager;
using Zaldaro.Messaging;
using Zaldaro.Model.Case;
using Zaldaro.Threading.Tasks;
using Zaldaro.Utilities.Timing;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.HeaderBar;
using Zaldaro.ViewModels.HitItems.Artifact;
using Zaldaro.ViewModels.Helpers;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.MultiItemCards;
using Zaldaro.ViewModels.NavigationItems;
using Zaldaro.ViewModels.ViewOptions;
using Zaldaro.ViewModels.ViewState;
using Zaldaro.Artifacts.Api.Loader;
using Zaldaro.Artifacts.Api.Loader.Helpers;
using Zaldaro.Artifacts.Api.Metadata;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry.Timing;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Module to register services and view models for artifacts
    /// </summary>
    internal class ArtifactModule : Module
    {
        /// <summary>
        /// Key for the shared view-change dropdown; the hits explorer and the artifact explorer
        /// both resolve it, so both receive the same dropdown instance.
        /// </summary>
        public const string MultiItemViewChangeDropdownKey = "MultiItemViewChangeDropdownKey";
        /// <summary>
        /// Set once by the constructor and read only when the hits explorer view model is built, to
        /// decide whether a header bar is resolved.
        /// </summary>
        private readonly bool _isLawEnforcementFeaturesEnabled;

        /// <summary>
        /// Constructor
        /// </summary>
        public ArtifactModule(bool isLawEnforcementFeaturesEnabled)
        {
            _isLawEnforcementFeaturesEnabled = isLawEnforcementFeaturesEnabled;
        }

        /// <inheritdoc />
        protected override void Load(ContainerBuilder builder)
        {
            // Many types below and in LoadIdentifiers also register as IMessageBusClient; Autofac
            // returns all of them, in registration order, when IEnumerable<IMessageBusClient> is
            // resolved.
            LoadIdentifiers(builder);

            // One registration with several As clauses and SingleInstance means the same localizer
            // object answers for the concrete type and both interfaces.
            builder.RegisterType<ArtifactDataLocalizer>().AsSelf().As<IArtifactDataLocalizer>().As<IExportDataLocalizer>().SingleInstance();
            builder.RegisterType<ArtifactDataFetcher>().AsSelf().As<IArtifactDataFetcher>().SingleInstance();
            builder.RegisterType<ArtifactMessageBusClient>().AsSelf().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<ArtifactDefinitionVersionGroupFactory>().As<IArtifactDefinitionVersionGroupFactory>().SingleInstance();
            builder.RegisterType<ArtifactTypeFactory>().AsSelf().As<IArtifactTypeFactory>().SingleInstance();

            // ReloadArtifacts starts when the single instance is first created; OnActivating takes
            // a synchronous handler, so activation returns without waiting for the reload to
            // finish.
            builder.RegisterType<DynamicArtifactLoaderMessageBusClient>()
                .As<IDynamicArtifactLoader>()
                .AsSelf()
                .As<IMessageBusClient>()
                .OnActivating(async c => await c.Instance.ReloadArtifacts())
                .SingleInstance();

            builder.RegisterType<ArtifactLoggerFeature>().As<IArtifactLogger>().SingleInstance();
            builder.RegisterType<ArtifactGroupHelpers>().As<IArtifactGroupHelpers>().SingleInstance();
            builder.RegisterType<ArtifactGroupMap>().As<IArtifactGroupMap>().SingleInstance();
            builder.RegisterType<ArtifactMetadataLookupHelper>()
                .As<IArtifactMetadataLookupHelper>()
                .SingleInstance();

            // Exposes GetIcon as a plain delegate, so consumers can take a Func instead of the
            // lookup helper; the helper is resolved once, when the delegate is first built.
            builder.Register(c =>
                {
                    var artifactMetadataLookupHelper = c.Resolve<IArtifactMetadataLookupHelper>();
                    return new Func<IArtifactDefinitionVersion, IArtifactGroup, System.Drawing.Image>(
                        artifactMetadataLookupHelper.GetIcon);
                })
                .As<Func<IArtifactDefinitionVersion, IArtifactGroup, System.Drawing.Image>>()
                .SingleInstance();

            // The same delegate instance is available both unkeyed and under the artifact explorer
            // key.
            builder.Register(c => new Func<Guid, IArtifactGroup>(c.Resolve<IArtifactGroupMap>().GetArtifactGroupForName))
                .As<Func<Guid, IArtifactGroup>>()
                .Keyed<Func<Guid, IArtifactGroup>>(ModuleHelper.Explorer.Artifact)
                .SingleInstance();

            // IFullArtifactLoader has no type of its own; it is the Loader property of the dynamic
            // loader, read once on first resolve and then cached. Resolving it also activates the
            // dynamic loader and so starts its reload.
            builder.Register<IFullArtifactLoader>(c =>
            {
                IDynamicArtifactLoader artifactLoader = c.Resolve<IDynamicArtifactLoader>();
                return artifactLoader.Loader;
            })
                .As<IFullArtifactLoader>()
                .SingleInstance();

            // Three separate registrations give the artifact, dashboard and registry explorers
            // three distinct updater instances instead of one shared object.
            builder.RegisterType<ArtifactContextUpdater>().Keyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact).SingleInstance();
            builder.RegisterType<ArtifactContextUpdater>().Keyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Dashboard).SingleInstance();
            builder.RegisterType<ArtifactContextUpdater>().Keyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Registry).SingleInstance();

            builder.RegisterType<ArtifactTypeGroupItemFactory>().As<IArtifactTypeGroupItemFactory>().SingleInstance();
            builder.RegisterType<MultiArtifactVersionDetector>().As<IMultiArtifactVersionDetector>().As<IMessageBusClient>().SingleInstance();

            builder.RegisterType<ArtifactDisplayOrderService>().As<IArtifactDisplayOrderService>().SingleInstance();
            builder.RegisterType<ArtifactDeviceInformationService>().As<IArtifactDeviceInformationService>().SingleInstance();

            // Builds the dropdown from every registered IViewOption, in registration order,
            // passing the fixed name "MultiItemViewChange" to the factory.
            builder.Register(ctx =>
            {
                var factory = ctx.Resolve<IViewDropDownFactory>();
                var viewOptions = ctx.Resolve<IEnumerable<IViewOption>>();
                var viewOptionsList = viewOptions.ToList();
                return factory.Create(viewOptionsList, "MultiItemViewChange");
            }).Keyed<IViewDropdownViewModel>(MultiItemViewChangeDropdownKey).SingleInstance();

            builder.RegisterType<ArtifactHitsExplorerCompleteArtifactVersionProvider>().As<IArtifactHitsExplorerCompleteArtifactVersionProvider>().SingleInstance();

            // Constructed explicitly with its three dependencies; the same instance also receives
            // message bus traffic as an IMessageBusClient.
            builder.Register(c => new ArtifactTypeListViewModel(c.Resolve<IArtifactHitsExplorerCompleteArtifactVersionProvider>(), c.Resolve<IArtifactGroupMap>(), c.Resolve<IArtifactTypeFactory>()))
                .As<IArtifactTypeListViewModel>().As<IMessageBusClient>().SingleInstance();

            // Built by hand because many arguments share an interface type and must come from
            // specific keys.
            builder.Register(ctx =>

                    {
                        // With the flag off, null is passed, so the view model must cope with
                        // having no header bar.
                        IHeaderBar lawEnforcementHeader =
                            _isLawEnforcementFeaturesEnabled
                                ? ctx.ResolveKeyed<IHeaderBar>(ModuleHelper.View.Thumbnail)
                                : null;

                        // Arguments are positional. Several share a broker interface and differ
                        // only by key, so swapping two of them still compiles but wires the wrong
                        // events.
                        return new ArtifactHitsExplorerViewModel(
                            ctx.Resolve<IVirtualArtifactHitItemsProvider>(),
                            ctx.Resolve<IArtifactTypeListViewModel>(),
                            ctx.ResolveKeyed<IViewDropdownViewModel>(MultiItemViewChangeDropdownKey),
                            ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact),
                            lawEnforcementHeader,
                            ctx.Resolve<IEnumerable<IViewStateManager>>().ToList(),
                            ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact),
                            ctx.ResolveKeyed<ISingleItemCardsProvider<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact),
                            ctx.ResolveKeyed<IMultiItemCardFactory<IScanArtifactRecord>[]>(MultiItemCardFactoryModule.CardFactory.ArtifactMeta),
                            ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact),
                            ctx.ResolveKeyed<IInteractionArtifactViewOptionEventBroker>(EventBrokerModule.ArtifactViewOptionEventBroker.SwitchToArtifactColumnView),
                            ctx.ResolveKeyed<IInteractionArtifactViewOptionEventBroker>(EventBrokerModule.ArtifactViewOptionEventBroker.SwitchToArtifactThumbnail),
                            ctx.ResolveKeyed<IInteractionConversationEventBroker>("ConversationEvent"),
                            ctx.ResolveKeyed<IInteractionArtifactViewOptionEventBroker>(EventBrokerModule.ArtifactViewOptionEventBroker.SwitchToArtifactMap),
                            ctx.Resolve<IEventHandlerRunner>(),
                            ctx.Resolve<ISelectedHitTracker>(),
                            ctx.Resolve<IArtifactExportWizardCommand>(),
                            ctx.Resolve<ICancellationTokenSourceFactory>(),
                            ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.RefreshDetailsCard),
                            ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.RefreshSourceStream),
                            ctx.Resolve<IMessageBus>(),
                            ctx.Resolve<MutableArtifactInformation<IReadOnlyCollection<IArtifactGroup>>>(), 
                            ctx.Resolve<IIdleTracker>(), 
                            ctx.Resolve<ITelemetryTimeTrackerManager>());
                    }).Keyed<IArtifactHitsExplorerViewModel>(ModuleHelper.Explorer.Artifact).SingleInstance();

            // Two constructor parameters share the type IArtifactHitsExplorerViewModel and are
            // told apart only by name, artifact key versus chat-thread key. Renaming either
            // parameter stops its binding from matching. The dropdown parameter is matched by type
            // alone.
            builder.RegisterType<ArtifactExplorerViewModel>()
                .Keyed<IExplorerViewModel>(ModuleHelper.Explorer.Artifact)
                .As<IMessageBusClient>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactHitsExplorerViewModel) &&
                                          pi.Name.Equals("artifactHitsExplorer"),
                    (_, ctx) => ctx.ResolveKeyed<IArtifactHitsExplorerViewModel>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactHitsExplorerViewModel) &&
                                          pi.Name.Equals("chatThreadExplorer"),
                    (_, ctx) => ctx.ResolveKeyed<IArtifactHitsExplorerViewModel>(ModuleHelper.Explorer.ChatThread))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IViewDropdownViewModel),
                    (_, ctx) => ctx.ResolveKeyed<IViewDropdownViewModel>(MultiItemViewChangeDropdownKey))
                .SingleInstance();
        }

        /// <summary>
        /// Registers the identifier fetcher, a bus client, and a version provider whose single
        /// instance also serves as a bus client.
        /// </summary>
        private void LoadIdentifiers(ContainerBuilder builder)
        {
            builder.RegisterType<IdentifiersDataFetcher>().As<IIdentifiersDataFetcher>().SingleInstance();
            builder.RegisterType<IdentifiersMessageBusClient>().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<IdentifiersArtifactVersionProvider>().As<IIdentifiersArtifactVersionProvider>().As<IMessageBusClient>().SingleInstance();
        }
    }
}
