/*
 * Registers the behaviour objects as Autofac singletons, along with their provider and the
 * bootstrapper that exposes them as an IBootstrapper. The media index and tags/comments sync
 * controllers are passed through the WithOptionalParameterType extension.
 */
using Autofac;
using Zaldaro.Examine.Behaviours;
using Zaldaro.IEF.Examine.AppStartup.Bootstrappers;
using Zaldaro.IEF.Examine.Modules.Extensions;
using Zaldaro.Manager.Behaviours;
using Zaldaro.Manager.Behaviours.Comments;
using Zaldaro.Manager.Behaviours.Keywords;
using Zaldaro.Analysis.DataProviders.Startup;
using Zaldaro.Manager.MutableTagsComments;
using Zaldaro.Manager.Behaviours.Tags;

namespace Zaldaro.IEF.Examine.Modules
{
    internal class BehavioursModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<ApplicationBehaviourProvider>()
                   .As<IApplicationBehaviourProvider>()
                   .SingleInstance();
            builder.RegisterType<KeywordSearchTermAddedBehaviour>()
                   .WithOptionalParameterType<Manager.Media.IMediaIndexSyncController>()
                   .As<IKeywordSearchTermAddedBehaviour>()
                   .SingleInstance();
            // Because this is one SingleInstance registration with five As clauses, a single
            // shared instance serves all five tag and comment transaction behaviour interfaces.
            builder.RegisterType<HitChangedTransactionBehaviours>()
                   .WithOptionalParameterType<Manager.Media.IMediaIndexSyncController>()
                   .WithOptionalParameterType<IMutableTagsCommentsSyncController>()
                   .As<IHitTagAddedTransactionBehaviour>()
                   .As<IHitTagRemovedTransactionBehaviour>()
                   .As<IHitCommentAddedTransactionBehaviour>()
                   .As<IHitCommentRemovedTransactionBehaviour>()
                   .As<IHitCommentUpdatedTransactionBehaviour>()
                   .SingleInstance();
            // Exposed only as ICaseOpenBehaviour, so it can be resolved only through that
            // interface.
            builder.RegisterType<InvalidateCountCacheBehaviour>()
                   .As<ICaseOpenBehaviour>()
                   .SingleInstance();
            builder.RegisterType<BehaviourBootstrapper>()
                   .As<IBootstrapper>()
                   .SingleInstance();
        }
    }
}
