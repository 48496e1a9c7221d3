/*
 * Registers the mutable tags-and-comments builder and sync controller as singletons, plus a
 * message bus client that the container creates as soon as it is built.
 */
using Autofac;

using Zaldaro.Analysis.DataProviders.TagsComments;
using Zaldaro.Manager.Mutable.Builder;
using Zaldaro.Manager.Mutable.Builder.Sync;
using Zaldaro.Manager.MutableTagsComments;


namespace Zaldaro.IEF.Examine.Modules
{
	internal class MutableTagsAndCommentsIndexModule : Module
	{
		protected override void Load(ContainerBuilder builder)
		{
			builder.RegisterType<MutableTagsCommentsBuilder>()
				.As<IMutableTagsCommentsBuilder>()
				.SingleInstance();

			builder.RegisterType<MutableTagsCommentsSyncController>()
				.As<IMutableTagsCommentsSyncController>()
				.SingleInstance();

			// AutoActivate builds this client at container build time even if nothing requests it.
			// Without SingleInstance, any later resolution creates a new instance.
			builder.RegisterType<MutableTagsCommentsSyncControllerMessageBusClient>()
				.AsSelf()
				.AutoActivate();
		}
	}
}
