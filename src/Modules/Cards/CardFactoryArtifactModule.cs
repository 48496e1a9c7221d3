/*
 * Registers with an Autofac builder the card factories that build cards for virtual artifact hit
 * items, each tagged with one or more of three explorer keys: Artifact, Relationships and
 * Timeline. For each key, a singleton ArtifactCardFactoryProvider receives the collection of every
 * ICardFactory<IVirtualArtifactHitItem> registered under that key, so a factory shows up for an
 * explorer only if it carries that explorer's key. Constructor arguments are supplied by parameter
 * type: an int, a card state factory keyed as expanded or collapsed, and for some factories a
 * command, highlighter, chat or detail dependency chosen per explorer. Two switches decide during
 * Load whether some factories are registered at all: a feature flag read through an
 * IFeatureManager from the initial scope, and the law-enforcement flag passed to the constructor.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Autofac;
using Zaldaro.Analytics;
using Zaldaro.Artifacts.Api.Loader;
using Zaldaro.Artifacts.Api.Metadata;
using Zaldaro.Features;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Cards;
using Zaldaro.ViewModels.Cards.Factories;
using Zaldaro.ViewModels.Cards.Factories.FactoryProviders;
using Zaldaro.ViewModels.Cards.ZippedAttachments;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Controls;
using Zaldaro.ViewModels.Helpers;
using Zaldaro.ViewModels.Highlighting;
using Zaldaro.ViewModels.HitItems;
using Zaldaro.ViewModels.HitItems.Artifact;
using Zaldaro.ViewModels.HitItems.ChatThread;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.ViewContext;
using Zaldaro.Views.Wpf.ArtifactExport.Card;
using Zaldaro.Views.Wpf.ArtifactExport.ViewPart;
using Zaldaro.Views.Wpf.Codegen.Context;
using Zaldaro.Views.Wpf.ExpandedDetails.ExtendedAttributes;
using Zaldaro.Views.Wpf.Legacy.Preview.Factories;
using Zaldaro.Views.Wpf.Value;

namespace Zaldaro.IEF.Examine.Modules.Cards
{
    /// <summary>
    /// Module containing all card factories for artifacts.
    /// </summary>
    public class CardFactoryArtifactModule : Module
    {
        public const string LocateSourceCardFactory = "LocateSourceCardFactory";
        /// <summary>
        /// A scope that already exists before the container this module fills is built. Load uses
        /// it only to resolve IFeatureManager, so it must be able to supply one, or Load throws.
        /// </summary>
        private readonly ILifetimeScope _initialScope;
        /// <summary>
        /// Set once at construction and read once in Load. It decides whether the media hit and
        /// media categorization factories are registered, so changing it after the module has
        /// loaded has no effect.
        /// </summary>
        private readonly bool _isLawEnforcementFeaturesEnabled;

        /// <summary>
        /// Both arguments are only stored here. Nothing is resolved until Autofac calls Load for a
        /// builder this module is registered with.
        /// </summary>
        public CardFactoryArtifactModule(ILifetimeScope initialScope, bool isLawEnforcementFeaturesEnabled)
        {
            _initialScope = initialScope;
            _isLawEnforcementFeaturesEnabled = isLawEnforcementFeaturesEnabled;
        }

        /// <summary>
        /// Autofac returns the members of a keyed collection in the order they were registered.
        /// Moving a registration block therefore changes where that factory sits in the list its
        /// explorer's provider receives. The int argument is supplied separately for each factory,
        /// and LocateSourceCardFactory is the only one given -1 rather than 0.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            // Registering the providers before the factories is harmless. A provider only resolves
            // its keyed collection when it is first resolved from the finished container, and by
            // then every factory below has been registered.
            LoadCardFactoryProviders(builder);

            // Resolved from the initial scope because the container being configured doesn't exist
            // yet. The flag is read once, so toggling the cloud insights feature after load
            // neither adds nor removes the cloud lead factory.
            var featureManager = _initialScope.Resolve<IFeatureManager>();

            // One registration carries all three keys and is SingleInstance, so the three
            // explorers' providers share the same LocateSourceCardFactory object. It and the map,
            // media hit and extended attributes registrations are the four that get the collapsed
            // card state factory. Matching is by type, so every int parameter of the constructor
            // receives -1.
            builder.RegisterType<LocateSourceCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => -1)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_COLLAPSED"))
                   .SingleInstance();

            // Without SingleInstance, Autofac builds a new EvidenceCardFactory each time it is
            // resolved, so each explorer's collection holds its own instance. The same holds for
            // every factory below that lacks SingleInstance.
            builder.RegisterType<EvidenceCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));

            // Same shape as the evidence card: all three explorers, order value 0, expanded state.
            builder.RegisterType<TranslateCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));

            // The ICommand parameter is matched by type, so any ICommand in the constructor
            // receives the command keyed FindSimilarCaseImageCommand. PreviewCardFactory below
            // receives that same key.
            builder.RegisterType<PicturePreviewCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.ResolveKeyed<ICommand>("FindSimilarCaseImageCommand")); // Helps to find similar images within all cases

            // Registered without a command, unlike the still picture preview above, and otherwise
            // configured the same way.
            builder.RegisterType<AnimatedPicturePreviewCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));

            builder.RegisterType<RebuiltWebpageCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));

            builder.RegisterType<UsenetPreviewCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));

            // Like most preview factories here, it is keyed into all three explorers with order 0
            // and the expanded state.
            builder.RegisterType<PdfPreviewCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));

            // Shares the similar-image command key with the picture preview card factory.
            builder.RegisterType<PreviewCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.ResolveKeyed<ICommand>("FindSimilarCaseImageCommand"));

            builder.RegisterType<PListViewCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));

            // OcrPreviewCardFactory is registered three times, once per key, because each explorer
            // needs its own highlighter. A single registration with three keys could pass only one
            // highlighter to all of them. The parameter declared as IHighlighterProvider receives
            // the IMutableHighlighterProvider keyed for that explorer.
            builder.RegisterType<OcrPreviewCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Artifact));

            // The Relationships copy, paired with the highlighter keyed
            // HighlighterExplorer.Relationships.
            builder.RegisterType<OcrPreviewCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Relationships));

            // The Timeline copy, paired with the highlighter keyed HighlighterExplorer.Timeline.
            builder.RegisterType<OcrPreviewCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Timeline));

            // Registers one shared holder built from a delegate. The lambda reads
            // helpers.ArtifactGroupMap.ZippedAttachmentGroups only when the holder invokes it, not
            // while the registration runs. The lookup helper itself is resolved once, when the
            // singleton is first created, and is captured by the closure.
            builder.Register((ctx) =>
            {
                // Resolved from ctx inside the registration delegate, so the helper comes from the
                // container being configured rather than from the initial scope.
                var helpers = ctx.Resolve<IArtifactMetadataLookupHelper>();
                return new MutableArtifactInformation<IDictionary<IArtifactGroup, string>>(() => helpers.ArtifactGroupMap.ZippedAttachmentGroups);
            }).As<MutableArtifactInformation<IDictionary<IArtifactGroup, string>>>().SingleInstance();

            // The zipped attachment card is offered in all three explorers with the expanded
            // state.
            builder.RegisterType<ZippedAttachmentCardFactory>()
                        .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                        .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                        .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                        .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                        .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));

            // Keyed only for the Artifact explorer. The int is bound by the name "order" rather
            // than by type, so the value reaches the constructor only while its parameter keeps
            // that name. If the parameter is renamed, the 0 is no longer supplied.
            builder.RegisterType<PlainMarkupPreviewCardFactory>()
                    .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                    .WithParameter(new NamedParameter("order", 0))
                    .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));

            // The Artifact and Timeline explorers share this registration, and both get the chat
            // thread factory keyed ConversationFactoryType.Artifact. Timeline chat cards therefore
            // go through the Artifact conversation factory. Relationships gets its own
            // registration below.
            builder.RegisterType<ChatHitItemCardFactory>()
                                .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                                .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                                .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                                .WithParameter((pi, _) => pi.ParameterType == typeof(IVirtualItemFactory<IChatThreadViewModel>), (_, ctx) => ctx.ResolveKeyed<IVirtualItemFactory<IChatThreadViewModel>>(ChatThreadModule.ConversationFactoryType.Artifact));

            // A separate registration exists because Relationships needs the chat thread factory
            // keyed ConversationFactoryType.Relationships, and one registration can bind only one
            // value per parameter.
            builder.RegisterType<ChatHitItemCardFactory>()
                               .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                               .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                               .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                               .WithParameter((pi, _) => pi.ParameterType == typeof(IVirtualItemFactory<IChatThreadViewModel>), (_, ctx) => ctx.ResolveKeyed<IVirtualItemFactory<IChatThreadViewModel>>(ChatThreadModule.ConversationFactoryType.Relationships));

            // The map preview is keyed into all three explorers, but its cards start from the
            // collapsed card state factory.
            builder.RegisterType<MapPreviewCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_COLLAPSED"));

            // The flag is evaluated once during Load. When it is off, no explorer's collection
            // contains PotentialCloudEvidenceLeadCardFactory.
            if (featureManager[ExamineFeatureFlags.CASE_DASHBOARD_CLOUD_INSIGHTS_FEATURE].Enabled)
            {
                // The factory's IInteractionEventBroker is the broker keyed
                // SwitchToDashboardExplorer rather than a default one.
                builder.RegisterType<PotentialCloudEvidenceLeadCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToDashboardExplorer));
            }

            // When the law-enforcement flag is false, neither the media related hits factory nor
            // any of the three media categorization registrations reaches the builder.
            if (_isLawEnforcementFeaturesEnabled)
            {
                // Collapsed by default. Its ICommand is the one keyed
                // MediaHitRelatedArtifactsCommandKey, not the similar-image command used by the
                // preview factories.
                builder.RegisterType<MediaRelatedHitsCardFactory>()
                       .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                       .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                       .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                       .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                       .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_COLLAPSED"))
                       .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.ResolveKeyed<ICommand>("MediaHitRelatedArtifactsCommandKey"));

                // Follows the OCR pattern of one registration per explorer, each bound to that
                // explorer's mutable highlighter. This one binds the Artifact highlighter.
                builder.RegisterType<MediaCategorizationDetailCardFactory>()
                       .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                       .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                       .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                       .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Artifact));

                // The Relationships copy, bound to the Relationships highlighter.
                builder.RegisterType<MediaCategorizationDetailCardFactory>()
                       .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                       .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                       .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                       .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Relationships));

                // The Timeline copy, bound to the Timeline highlighter.
                builder.RegisterType<MediaCategorizationDetailCardFactory>()
                       .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                       .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                       .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                       .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Timeline));
            }

            // The detail card varies two dependencies per explorer, so it needs three
            // registrations. Artifact pairs DetailFactory.Artifact with the Artifact highlighter.
            builder.RegisterType<ArtifactDetailCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IDetailCardItemFactory), (_, ctx) => ctx.ResolveKeyed<IDetailCardItemFactory>(DetailCardModule.DetailFactory.Artifact))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Artifact));
            // Relationships uses the detail item factory keyed DetailFactory.Connections together
            // with the Relationships highlighter.
            builder.RegisterType<ArtifactDetailCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IDetailCardItemFactory), (_, ctx) => ctx.ResolveKeyed<IDetailCardItemFactory>(DetailCardModule.DetailFactory.Connections))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Relationships));
            // Timeline uses the detail item factory keyed DetailFactory.SuperTimeline together
            // with the Timeline highlighter.
            builder.RegisterType<ArtifactDetailCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IDetailCardItemFactory), (_, ctx) => ctx.ResolveKeyed<IDetailCardItemFactory>(DetailCardModule.DetailFactory.SuperTimeline))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Timeline));

            // Collapsed in every explorer. Its ISourceLinkCommandFactory is the one keyed
            // SOURCE_LINK_FILE_SYSTEM, and all three keys share it.
            builder.RegisterType<ArtifactExtendedAttributesCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_COLLAPSED"))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ISourceLinkCommandFactory), (_, ctx) => ctx.ResolveKeyed<ISourceLinkCommandFactory>("SOURCE_LINK_FILE_SYSTEM"));

            // This registration and the two after it are keyed only for the Artifact explorer, so
            // the Relationships and Timeline providers never receive them.
            builder.RegisterType<YaraRuleSetCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));

            // Configured the same way as the rule set card: Artifact explorer only, order 0,
            // expanded state.
            builder.RegisterType<YaraMatchesViewCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));

            // The last factory registered for the Artifact key, so it comes last in that key's
            // collection.
            builder.RegisterType<MitreAttackRuleCardFactory>()
                   .Keyed<ICardFactory<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                   .WithParameter((pi, __) => pi.ParameterType == typeof(int), (_, __) => 0)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));
        }

        /// <summary>
        /// Registers one provider per explorer key, each handed the keyed collection for its own
        /// key. Because each provider is a SingleInstance, its collection is resolved once, when
        /// the provider is first resolved, and the factories in it are the ones that provider keeps
        /// using.
        /// </summary>
        private void LoadCardFactoryProviders(ContainerBuilder builder)
        {
            // The predicate overrides Autofac's default resolution of
            // IEnumerable<ICardFactory<IVirtualArtifactHitItem>>, which collects only unkeyed
            // registrations. Every factory in this module is keyed, so without the override the
            // collection would contain none of them.
            builder.RegisterType<ArtifactCardFactoryProvider>()
                    .Keyed<IArtifactCardFactoryProvider>(ModuleHelper.Explorer.Artifact)
                    .WithParameter((pi, _) => pi.ParameterType == typeof(IEnumerable<ICardFactory<IVirtualArtifactHitItem>>), (_, ctx) => ctx.ResolveKeyed<IEnumerable<ICardFactory<IVirtualArtifactHitItem>>>(ModuleHelper.Explorer.Artifact))
                    .SingleInstance();

            // The Relationships provider, fed with only the factories keyed Relationships.
            builder.RegisterType<ArtifactCardFactoryProvider>()
                    .Keyed<IArtifactCardFactoryProvider>(ModuleHelper.Explorer.Relationships)
                    .WithParameter((pi, _) => pi.ParameterType == typeof(IEnumerable<ICardFactory<IVirtualArtifactHitItem>>), (_, ctx) => ctx.ResolveKeyed<IEnumerable<ICardFactory<IVirtualArtifactHitItem>>>(ModuleHelper.Explorer.Relationships))
                    .SingleInstance();

            // The Timeline provider, fed with only the factories keyed Timeline.
            builder.RegisterType<ArtifactCardFactoryProvider>()
                    .Keyed<IArtifactCardFactoryProvider>(ModuleHelper.Explorer.Timeline)
                    .WithParameter((pi, _) => pi.ParameterType == typeof(IEnumerable<ICardFactory<IVirtualArtifactHitItem>>), (_, ctx) => ctx.ResolveKeyed<IEnumerable<ICardFactory<IVirtualArtifactHitItem>>>(ModuleHelper.Explorer.Timeline))
                    .SingleInstance();
        }
    }
}
