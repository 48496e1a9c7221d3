/*
 * Registers the factories behind the comment, tag, profile and media-category cards with Autofac,
 * each as a singleton. Most factories get a default registration plus variants keyed by
 * ModuleHelper.Explorer.Email or ModuleHelper.Explorer.Media. A keyed card factory is wired to the
 * command and card factories under the same key, so resolving it by explorer key pulls in a
 * matching set. Card factories also receive an ICardStateFactory chosen by a string key.
 */
using Autofac;
using Autofac.Core;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Cards.Factories;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.MultiItemCards;
using Zaldaro.ViewModels.MultiItemCards.Comment;
using Zaldaro.ViewModels.MultiItemCards.MediaCategory;
using Zaldaro.ViewModels.MultiItemCards.Profiles;
using Zaldaro.ViewModels.MultiItemCards.Tags;
using Zaldaro.ViewModels.Profiles;
using Zaldaro.ViewModels.ViewOptions;
using System.Windows.Input;

namespace Zaldaro.IEF.Examine.Modules.Cards
{
    /// <summary>
    /// This module supports the lifetimes avaialble for the cards feature.
    /// </summary>
    internal class MultiItemCardModule : Autofac.Module
    {
        /// <summary>
        /// The order of these calls does not affect the keyed lookups below, because those lambdas
        /// run only when a factory is first resolved, not while the container is being built.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            LoadCommentCard(builder);
            LoadTagCard(builder);
            LoadProfilesCard(builder);
            LoadMediaCategoryCard(builder);
        }

        private void LoadCommentCard(ContainerBuilder builder)
        {
            // The unkeyed and keyed registrations are separate components, so each SingleInstance
            // holds its own object: resolving ICommentCommandFactory plainly and resolving it by
            // the Email key give two distinct instances.
            builder.RegisterType<CommentCommandFactory>().As<ICommentCommandFactory>()
                .SingleInstance();
            builder.RegisterType<CommentCommandFactory>()
                .Keyed<ICommentCommandFactory>(ModuleHelper.Explorer.Email)
                .SingleInstance();
            builder.RegisterType<CommentCardFactory>().As<ICommentCardFactory>()
               .SingleInstance();
            builder.RegisterType<CommentCardFactory>()
                .Keyed<ICommentCardFactory>(ModuleHelper.Explorer.Email)
                .SingleInstance();
        }

        private void LoadTagCard(ContainerBuilder builder)
        {
            builder.RegisterType<TagCommandFactory>().As<ITagCommandFactory>()
                .SingleInstance();
            builder.RegisterType<TagCommandFactory>()
                .Keyed<ITagCommandFactory>(ModuleHelper.Explorer.Email)
                .SingleInstance();
            builder.RegisterType<TagCommandFactory>()
               .Keyed<ITagCommandFactory>(ModuleHelper.Explorer.Media)
               .SingleInstance();

            // Only the card state parameter is overridden here. Any other constructor parameter of
            // TagCardFactory comes from the unkeyed registrations, such as the default
            // ITagCommandFactory above.
            builder.RegisterType<TagCardFactory>().As<ITagCardFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (pi, ctx)=>ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                .SingleInstance();
            // Each WithParameter matches a constructor parameter by its declared type and supplies
            // the Email-keyed service instead. This keeps the Email variant from mixing in the
            // default command or comment card factories.
            builder.RegisterType<TagCardFactory>()
               .Keyed<ITagCardFactory>(ModuleHelper.Explorer.Email)
               .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (pi, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
               .WithParameter((pi, _) => pi.ParameterType == typeof(ITagCommandFactory), (_, ctx) => ctx.ResolveKeyed<ITagCommandFactory>(ModuleHelper.Explorer.Email))
               .WithParameter((pi, _) => pi.ParameterType == typeof(ICommentCardFactory), (_, ctx) => ctx.ResolveKeyed<ICommentCardFactory>(ModuleHelper.Explorer.Email))
               .SingleInstance();
            // The Media variant differs from the Email one in two ways. It uses the collapsed card
            // state factory, and it sets no ICommentCardFactory override, so that parameter, if
            // the constructor has one, falls back to the unkeyed registration.
            builder.RegisterType<TagCardFactory>()
               .Keyed<ITagCardFactory>(ModuleHelper.Explorer.Media)
               .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (_, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_COLLAPSED"))
               .WithParameter((pi, _) => pi.ParameterType == typeof(ITagCommandFactory), (_, ctx) => ctx.ResolveKeyed<ITagCommandFactory>(ModuleHelper.Explorer.Media))
               .SingleInstance();
        }

        private void LoadProfilesCard(ContainerBuilder builder)
        {
            builder.RegisterType<ProfileCommandFactory>().As<IProfileCommandFactory>()
                .SingleInstance();
            builder.RegisterType<ProfileCommandFactory>()
                .Keyed<IProfileCommandFactory>(ModuleHelper.Explorer.Media)
                .SingleInstance();

            builder.RegisterType<ProfileCardFactory>().As<IProfileCardFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (pi, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                .SingleInstance();
            // Like the Media tag card factory, this variant pairs the collapsed card state with
            // the Media-keyed command factory. The default profile card factory above uses the
            // expanded state.
            builder.RegisterType<ProfileCardFactory>()
               .Keyed<IProfileCardFactory>(ModuleHelper.Explorer.Media)
               .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (pi, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_COLLAPSED"))
               .WithParameter((pi, _) => pi.ParameterType == typeof(IProfileCommandFactory), (_, ctx) => ctx.ResolveKeyed<IProfileCommandFactory>(ModuleHelper.Explorer.Media))
               .SingleInstance();
        }

        private void LoadMediaCategoryCard(ContainerBuilder builder)
        {
            // The media-category card factory has only a default registration. Its view option,
            // state factory, command and event broker are each chosen by key: the command is the
            // media-categories settings command, and the broker is the focus-on-items event
            // broker.
            builder.RegisterType<MediaCategoryCardFactory>().As<IMediaCategoryCardFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IViewOption), (_, ctx) => ctx.ResolveKeyed<IViewOption>(ModuleHelper.View.Thumbnail))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICardStateFactory), (pi, ctx) => ctx.ResolveKeyed<ICardStateFactory>("CARD_STATE_FACTORY_EXPANDED"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (pi, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ManageSettingsCommandType.MediaCategories))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.FocusOnItemsEvent))
                .SingleInstance();
        }
    }
}
