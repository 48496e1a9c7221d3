/*
 * Registers card factory types with an Autofac container so that other code can resolve them by
 * interface or as keyed collections. Registry cards and chat thread cards each get a group of
 * ICardFactory registrations under their own explorer key. Picture and zipped-attachment preview
 * factories are registered under plain interfaces. Each factory's constructor arguments are chosen
 * by parameter type: state factories and commands come from other keyed registrations, and int
 * arguments get fixed values.
 */
using Autofac;
using Zaldaro.ViewModels.Cards.Factories;
using Zaldaro.ViewModels.Cards.ZippedAttachments;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Highlighting;
using Zaldaro.ViewModels.HitItems;
using Zaldaro.ViewModels.HitItems.ChatThread;
using System.Windows.Input;

namespace Zaldaro.IEF.Examine.Modules.Cards
{
    public class CardFactoryModule : Autofac.Module
    {
        /// <summary>
        /// Values follow declaration order: LocateSource 0, ChatThread 1, ChatThreadDetail 2,
        /// HexTextView 3. In this module only ChatThread and ChatThreadDetail are cast to int; the
        /// other int arguments are literals.
        /// </summary>
        public enum CardFactory
        {
            LocateSource,
            ChatThread,
            ChatThreadDetail,
            HexTextView,
        }

        protected override void Load(ContainerBuilder builder)
        {
            LoadRegistryCardFactories(builder);
            LoadChatThreadCardFactories(builder);

            // Each predicate matches on the constructor parameter's type, so every
            // ICardStateFactory parameter gets the "CARD_STATE_FACTORY_EXPANDED" service and every
            // ICommand parameter gets the "FindSimilarCaseImageCommand" service. These are
            // resolved from ctx when the factory is built, so they must be registered in the
            // container by then, though not necessarily before this module loads.
            builder
                .RegisterType<ZippedAttachmentPreviewCardFactory>()
                .As<IZippedAttachmentPreviewCardFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.ResolveKeyed<ICommand>("FindSimilarCaseImageCommand"))
                .SingleInstance();

            builder.RegisterType<MediaCategorizationItemFactory>()
                .As<IMediaCategorizationItemFactory>()
                .SingleInstance();

            // Any int constructor parameter receives 0; with two int parameters, both would get 0.
            builder.RegisterType<PreviewCardFactory>()
                .As<IPicturePreviewPopupFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.ResolveKeyed<ICommand>("FindSimilarCaseImageCommand"))
                .SingleInstance();
        }

        private void LoadRegistryCardFactories(ContainerBuilder builder)
        {
            // Without SingleInstance, Autofac's default instance-per-dependency applies, so each
            // resolution builds a new TranslateCardFactory, unlike the other factories under this
            // key.
            builder.RegisterType<TranslateCardFactory>()
                .Keyed<ICardFactory<IHitItem>>(ModuleHelper.Explorer.Registry)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));

            // Three registrations share the Registry key. Resolving an IEnumerable under that key
            // yields all of them in registration order, while a single keyed resolve returns the
            // last one registered, HexTextViewCardFactory.
            builder.RegisterType<RegKeyDetailsCardFactory>()
                .Keyed<ICardFactory<IHitItem>>(ModuleHelper.Explorer.Registry)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ISourceLinkCommandFactory), (_, ctx) => ctx.ResolveKeyed<ISourceLinkCommandFactory>("SOURCE_LINK_FILE_SYSTEM"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 1)
                .SingleInstance();

            // As and Keyed on one SingleInstance registration let one object serve both
            // IHexTextCardFactory and the Registry-keyed collection.
            builder.RegisterType<HexTextViewCardFactory>()
                .As<IHexTextCardFactory>()
                .Keyed<ICardFactory<IHitItem>>(ModuleHelper.Explorer.Registry)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 2)
                .SingleInstance();
        }

        private void LoadChatThreadCardFactories(ContainerBuilder builder)
        {
            // This is a separate registration of the same type under the ChatThread key, with its
            // own instance-per-dependency lifetime.
            builder.RegisterType<TranslateCardFactory>()
                .Keyed<ICardFactory<IChatThreadViewModel>>(ModuleHelper.Explorer.ChatThread)
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => 0)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"));

            builder.RegisterType<ChatThreadCardFactory>()
                .Keyed<ICardFactory<IChatThreadViewModel>>(ModuleHelper.Explorer.ChatThread)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => (int)CardFactory.ChatThread)
                .SingleInstance();

            builder.RegisterType<ChatThreadDetailCardFactory>()
                .Keyed<ICardFactory<IChatThreadViewModel>>(ModuleHelper.Explorer.ChatThread)
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(int), (_, __) => (int)CardFactory.ChatThreadDetail)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IHighlighterProvider), (_, ctx) => ctx.ResolveKeyed<IMutableHighlighterProvider>(UiModule.HighlighterExplorer.Artifact))
                .SingleInstance();
        }
    }
}
