/*
 * Registers with Autofac the card factories that build cards for file-system hit items, plus one
 * card factory provider for each of three explorer views: file system, relationships and timeline.
 * Each factory is keyed under the views it may appear in and gets constructor arguments chosen per
 * view: an int, a collapsed or expanded card state factory, and for some a highlighter, command or
 * detail item factory. Each provider resolves the keyed collection of factories for its own view,
 * so the Keyed calls here decide which cards a view offers. The providers and
 * LocateSourceCardFactory are single instances, while the other factories are built anew on each
 * resolve.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Autofac;
using Zaldaro.IEF.Examine.Modules.Explorer;
using Zaldaro.ViewModels.Cards.Factories;
using Zaldaro.ViewModels.Cards.Factories.FactoryProviders;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.HitItems.FileSystem;

namespace Zaldaro.IEF.Examine.Modules.Cards
{
    using ViewModels = Zaldaro.ViewModels;

    /// <summary>
    /// Autofac calls Load with the container builder this module is added to, and every
    /// registration below is made there.
    /// </summary>
    public class CardFactoryFileSystemModule : Module
    {
        public const string LocateSourceCardFactory = "LocateSourceCardFactory";

        /// <summary>
        /// Factories are registered before providers, but the provider lambdas only run when a
        /// provider is resolved. That means the order of these two calls is not what makes the
        /// keyed factory collections complete.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            LoadFileSystemCardFactories(builder);
            LoadCardFactoryProviders(builder);
        }

        private void LoadFileSystemCardFactories(ContainerBuilder builder)
        {
            // A single registration under three keys, with SingleInstance, so all three views
            // share one LocateSourceCardFactory object. Its int argument is -1, while every other
            // factory here gets 0. The int predicate matches by type only, so every int parameter
            // in the constructor receives this value.
            builder.RegisterType<LocateSourceCardFactory>()
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.FileSystem)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Relationships)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => -1)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_COLLAPSED"))
                .SingleInstance();
            // There is no SingleInstance here, so Autofac builds a new EvidenceCardFactory each
            // time a keyed collection is resolved. Because each provider is a single instance that
            // resolves its collection once, each of the three views ends up with its own
            // EvidenceCardFactory object.
            builder.RegisterType<EvidenceCardFactory>()
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.FileSystem)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Relationships)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_COLLAPSED"));
            // Registered like EvidenceCardFactory: the same three views, an int of 0 and the
            // collapsed card state factory.
            builder.RegisterType<TranslateCardFactory>()
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.FileSystem)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Relationships)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_COLLAPSED"));
            // This is the first factory here that starts from the expanded card state factory. All
            // the registrations below it use that state factory too, except ExtendedAttributes and
            // the FileSystem-view detail card.
            builder.RegisterType<PListViewCardFactory>()
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.FileSystem)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Relationships)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));
            // Keyed only for FileSystem and Timeline. The Relationships provider's collection
            // therefore never contains this factory, and the same holds for the Json, LevelDb, Ocr
            // and ExtendedAttributes factories.
            builder.RegisterType<SqliteViewerCardFactory>()
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.FileSystem)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));
            // Same keys and arguments as SqliteViewerCardFactory.
            builder.RegisterType<JsonViewerCardFactory>()
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.FileSystem)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));
            // Same keys and arguments as SqliteViewerCardFactory.
            builder.RegisterType<LevelDbViewerCardFactory>()
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.FileSystem)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));
            // Any ICommand constructor parameter receives the command registered under the key
            // "FindSimilarCaseImageCommand". The initial-state parameter is given null explicitly,
            // so Autofac passes null instead of trying to resolve an IPreviewCardInitialState from
            // the container.
            builder.RegisterType<PicturePreviewCardFactory>()
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.FileSystem)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Relationships)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand),
                    (_, ctx) => ctx.ResolveKeyed<ICommand>("FindSimilarCaseImageCommand"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ViewModels.ViewState.IPreviewCardInitialState),
                    (_, __) => null);
            // Set up like PicturePreviewCardFactory, including the null initial state, but with no
            // keyed ICommand parameter supplied.
            builder.RegisterType<AnimatedPicturePreviewCardFactory>()
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.FileSystem)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Relationships)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ViewModels.ViewState.IPreviewCardInitialState),
                    (_, __) => null);
            // Only the int and the expanded state factory are supplied, with no command or
            // initial-state parameters.
            builder.RegisterType<PdfPreviewCardFactory>()
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.FileSystem)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Relationships)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));
            // Arguments are identical to PicturePreviewCardFactory: the keyed find-similar command
            // and a null initial state.
            builder.RegisterType<PreviewCardFactory>()
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.FileSystem)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Relationships)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand),
                    (_, ctx) => ctx.ResolveKeyed<ICommand>("FindSimilarCaseImageCommand"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ViewModels.ViewState.IPreviewCardInitialState),
                    (_, __) => null);
            // OcrPreviewCardFactory is registered twice so that each view gets its own
            // highlighter. This one is FileSystem-only and uses the FileSystem highlighter. The
            // parameter is declared as IHighlighterProvider but filled with a keyed
            // IMutableHighlighterProvider, so the resolved object must be assignable to
            // IHighlighterProvider or activation fails. There is no Relationships registration.
            builder.RegisterType<OcrPreviewCardFactory>()
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.FileSystem)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ViewModels.Highlighting.IHighlighterProvider),
                    (_, ctx) => ctx.ResolveKeyed<ViewModels.Highlighting.IMutableHighlighterProvider>(
                        UiModule.HighlighterExplorer
                            .FileSystem));
            // Differs from the registration above only in its key and its Timeline highlighter.
            builder.RegisterType<OcrPreviewCardFactory>()
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ViewModels.Highlighting.IHighlighterProvider),
                    (_, ctx) => ctx.ResolveKeyed<ViewModels.Highlighting.IMutableHighlighterProvider>(
                        UiModule.HighlighterExplorer
                            .Timeline));
            // This is the FileSystem-view detail card. Its two ISourceLinkCommandFactory
            // parameters share a type and are told apart by parameter name, so renaming either
            // constructor parameter stops its predicate from matching. This view uses the
            // FileSystem highlighter, the FileSystem detail item factory, the collapsed state and
            // false for every bool parameter.
            builder.RegisterType<FileSystemDetailCardFactory>()
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.FileSystem)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(ViewModels.Commands.ISourceLinkCommandFactory) &&
                               pi.Name == "sourceLinkToFileSystemViewCommandFactory",
                    (_, ctx) =>
                        ctx.ResolveKeyed<ViewModels.Commands.ISourceLinkCommandFactory>("SOURCE_LINK_FILE_SYSTEM"))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(ViewModels.Commands.ISourceLinkCommandFactory) &&
                               pi.Name == "sourceLinkToRegistryViewCommandFactory",
                    (_, ctx) =>
                        ctx.ResolveKeyed<ViewModels.Commands.ISourceLinkCommandFactory>("SOURCE_LINK_REGISTRY"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ViewModels.Highlighting.IHighlighterProvider),
                    (_, ctx) => ctx.ResolveKeyed<ViewModels.Highlighting.IMutableHighlighterProvider>(
                        UiModule.HighlighterExplorer
                            .FileSystem))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ViewModels.Cards.IDetailCardItemFactory),
                    (_, ctx) => ctx.ResolveKeyed<ViewModels.Cards.IDetailCardItemFactory>(DetailCardModule
                        .DetailFactory.FileSystem))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_COLLAPSED"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(bool), (_, __) => false);
            // This is the Relationships-view detail card. The parameter matching is the same as
            // for the FileSystem view, but it takes the Relationships highlighter, the Connections
            // detail item factory, the expanded state and true for bool parameters.
            builder.RegisterType<FileSystemDetailCardFactory>()
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Relationships)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(ViewModels.Commands.ISourceLinkCommandFactory) &&
                               pi.Name == "sourceLinkToFileSystemViewCommandFactory",
                    (_, ctx) =>
                        ctx.ResolveKeyed<ViewModels.Commands.ISourceLinkCommandFactory>("SOURCE_LINK_FILE_SYSTEM"))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(ViewModels.Commands.ISourceLinkCommandFactory) &&
                               pi.Name == "sourceLinkToRegistryViewCommandFactory",
                    (_, ctx) =>
                        ctx.ResolveKeyed<ViewModels.Commands.ISourceLinkCommandFactory>("SOURCE_LINK_REGISTRY"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ViewModels.Highlighting.IHighlighterProvider),
                    (_, ctx) => ctx.ResolveKeyed<ViewModels.Highlighting.IMutableHighlighterProvider>(
                        UiModule.HighlighterExplorer
                            .Relationships))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ViewModels.Cards.IDetailCardItemFactory),
                    (_, ctx) => ctx.ResolveKeyed<ViewModels.Cards.IDetailCardItemFactory>(DetailCardModule
                        .DetailFactory.Connections))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(bool), (_, __) => true);
            // This is the Timeline-view detail card. It takes the Timeline highlighter, the
            // SuperTimeline detail item factory, the expanded state and true for bool parameters.
            builder.RegisterType<FileSystemDetailCardFactory>()
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(ViewModels.Commands.ISourceLinkCommandFactory) &&
                               pi.Name == "sourceLinkToFileSystemViewCommandFactory",
                    (_, ctx) =>
                        ctx.ResolveKeyed<ViewModels.Commands.ISourceLinkCommandFactory>("SOURCE_LINK_FILE_SYSTEM"))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(ViewModels.Commands.ISourceLinkCommandFactory) &&
                               pi.Name == "sourceLinkToRegistryViewCommandFactory",
                    (_, ctx) =>
                        ctx.ResolveKeyed<ViewModels.Commands.ISourceLinkCommandFactory>("SOURCE_LINK_REGISTRY"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ViewModels.Highlighting.IHighlighterProvider),
                    (_, ctx) => ctx.ResolveKeyed<ViewModels.Highlighting.IMutableHighlighterProvider>(
                        UiModule.HighlighterExplorer
                            .Timeline))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ViewModels.Cards.IDetailCardItemFactory),
                    (_, ctx) => ctx.ResolveKeyed<ViewModels.Cards.IDetailCardItemFactory>(DetailCardModule
                        .DetailFactory.SuperTimeline))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(bool), (_, __) => true);
            // Keyed only for FileSystem and Timeline, and it starts from the collapsed card state
            // factory.
            builder.RegisterType<FileSystemExtendedAttributesCardFactory>()
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.FileSystem)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_COLLAPSED"));
            // This is the last factory registered. Autofac returns keyed collections in
            // registration order, so it comes last among this module's factories in each of the
            // three collections.
            builder.RegisterType<HexTextViewCardFactory>()
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.FileSystem)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Relationships)
                .Keyed<ICardFactory<IFileSystemHitItem>>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));
        }

        /// <summary>
        /// Each provider has its own key and its own keyed factory collection. SingleInstance means
        /// that collection is resolved once, the first time that provider is resolved, and kept
        /// from then on.
        /// </summary>
        private void LoadCardFactoryProviders(ContainerBuilder builder)
        {
            // Receives every ICardFactory<IFileSystemHitItem> keyed FileSystem. This module alone
            // supplies 15: LocateSource, Evidence, Translate, PListView, Sqlite, Json, LevelDb,
            // PicturePreview, AnimatedPicturePreview, Pdf, Preview, the FileSystem Ocr, the
            // FileSystem detail card, ExtendedAttributes and HexTextView.
            builder.RegisterType<FileSystemCardFactoryProvider>()
                .Keyed<IFileSystemCardFactoryProvider>(ModuleHelper.Explorer.FileSystem)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IEnumerable<ICardFactory<IFileSystemHitItem>>),
                    (_, ctx) =>
                        ctx.ResolveKeyed<IEnumerable<ICardFactory<IFileSystemHitItem>>>(
                            ModuleHelper.Explorer
                                .FileSystem))
                .SingleInstance();
            // This module supplies 10 Relationships-keyed factories. Compared with the FileSystem
            // provider, it lacks Sqlite, Json, LevelDb, Ocr and ExtendedAttributes, and its detail
            // card is the Connections variant.
            builder.RegisterType<FileSystemCardFactoryProvider>()
                .Keyed<IFileSystemCardFactoryProvider>(ModuleHelper.Explorer.Relationships)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IEnumerable<ICardFactory<IFileSystemHitItem>>),
                    (_, ctx) =>
                        ctx.ResolveKeyed<IEnumerable<ICardFactory<IFileSystemHitItem>>>(
                            ModuleHelper.Explorer
                                .Relationships))
                .SingleInstance();
            // This module supplies 15 Timeline-keyed factories, the same set as the FileSystem
            // view. The difference is that the Ocr and detail card registrations here carry
            // Timeline highlighters, and the detail card uses the SuperTimeline detail item
            // factory with the expanded state.
            builder.RegisterType<FileSystemCardFactoryProvider>()
                .Keyed<IFileSystemCardFactoryProvider>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IEnumerable<ICardFactory<IFileSystemHitItem>>),
                    (_, ctx) =>
                        ctx.ResolveKeyed<IEnumerable<ICardFactory<IFileSystemHitItem>>>(
                            ModuleHelper.Explorer
                                .Timeline))
                .SingleInstance();
        }
    }
}
