/*
 * Registers the email explorer's services with Autofac so the container can assemble the email
 * explorer view model. Nearly every registration is a container-wide singleton, so each interface
 * listed for a type resolves to the same shared instance. Keyed event brokers and a keyed feature
 * reach constructors in two ways: by parameter matching on name and type, or by a hand-written
 * constructor call. The last registration resolves that hand-built factory and exposes what it
 * creates under the email explorer key.
 */
using Autofac;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Analysis.DataProviders.Counts;
using Zaldaro.Analysis.DataProviders.Email;
using Zaldaro.Analysis.DataProviders.PostProcessing;
using Zaldaro.Analysis.DataProviders.Tags;
using Zaldaro.Analysis.DataProviders.TagsComments;
using Zaldaro.Analysis.Messages.Email;
using Zaldaro.ApplicationSettings;
using Zaldaro.Artifacts.Api.Loader;
using Zaldaro.Axiom.Services;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Features;
using Zaldaro.Jobs;
using Zaldaro.Jobs.EmailExplorer;
using Zaldaro.Jobs.MutableFtsTagsComments;
using Zaldaro.Manager;
using Zaldaro.Manager.MutableTagsComments;
using Zaldaro.Messaging;
using Zaldaro.Threading.Tasks;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Email;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.Factories;
using Zaldaro.ViewModels.Helpers;
using Zaldaro.ViewModels.HitItems.Artifact;
using Zaldaro.ViewModels.HitViews.Email;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.JobControllers;
using Zaldaro.ViewModels.KeyBindings;
using Zaldaro.ViewModels.MultiItemCards;
using Zaldaro.ViewModels.TimelineExplorerMVVM.BaseClasses.Helpers;
using Zaldaro.ViewModels.TimelineExplorerMVVM.ExplorerItemModel.BaseClasses;
using Zaldaro.ViewModels.TimelineExplorerMVVM.Factories;
using System.Windows.Input;

namespace Zaldaro.IEF.Examine.Modules
{
	internal class EmailExplorerModule : Module
	{
		protected override void Load(ContainerBuilder builder)
		{
			// The tag and comment count providers both also register as ICachedCountProvider.
			// Resolving IEnumerable<ICachedCountProvider> yields both of them, while resolving a
			// single ICachedCountProvider returns the one registered last, the comment count
			// provider.
			builder.RegisterType<EmailTagCountProvider>()
				.As<IEmailTagCountProvider>()
				.As<ITagCountProvider>()
				.As<ICachedCountProvider>()
				.SingleInstance();

			builder.RegisterType<EmailCommentCountProvider>()
				.As<IEmailCommentCountProvider>()
				.As<ICommentCountProvider>()
				.As<ICachedCountProvider>()
				.SingleInstance();

			builder.RegisterType<EmailInteractionEventBroker>()
				.As<IEmailInteractionEventBroker>()
				.SingleInstance();

			builder.RegisterType<EmailReprocessIndexManager>()
				.As<IEmailReprocessIndexManager>()
				.SingleInstance();

			builder.RegisterType<BuildEmailExplorerCommand>()
				.As<IBuildEmailExplorerCommand>()
				.SingleInstance();

			// One instance serves as both the progress details view model and the reporter, so
			// anything reported through the reporter interface lands on the same object that is
			// handed out as the view model.
			builder.RegisterType<BuildEmailExplorerProgressDetailsViewModel>()
				.As<IBuildEmailExplorerProgressDetailsViewModel>()
				.As<IBuildEmailExplorerProgressDetailsReporter>()
				.SingleInstance();

			builder.RegisterType<EmailExplorerBuildStateProvider>()
				.As<IEmailExplorerBuildStateProvider>()
				.SingleInstance();

			// Both job factories register as IJobFactory, so a consumer sees them together only by
			// resolving a collection. A single IJobFactory resolution gets the later one,
			// MutableFtsTagsCommentsJobFactory.
			builder.RegisterType<EmailExplorerJobFactory>()
				.As<IJobFactory>()
				.SingleInstance();

			builder.RegisterType<MutableFtsTagsCommentsJobFactory>()
				.As<IJobFactory>()
				.SingleInstance();

			// The controller can be resolved by its concrete type and as a message bus client, and
			// both requests get one shared instance.
			builder.RegisterType<EmailExplorerJobController>()
				.AsSelf()
				.As<IMessageBusClient>()
				.SingleInstance();

			// Only the constructor parameter of type IInteractionEventBroker named
			// switchToArtifactEventBroker receives the broker keyed SwitchToArtifact. Renaming
			// that parameter breaks the match and leaves it to ordinary unkeyed resolution.
			builder.RegisterType<EmailExplorerBuilder>()
				.WithParameter(
					(p, _) => p.ParameterType == typeof(IInteractionEventBroker) && p.Name == "switchToArtifactEventBroker",
					(_, c) => c.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
				.As<IEmailExplorerBuilder>()
				.SingleInstance();

			// The match needs both the IFeature type and the name examineFullFeature. A parameter
			// that fails either test is not given the ExamineFullFeature keyed feature.
			builder.RegisterType<EmailFilterBarViewModelFactory>()
				.WithParameter(
					(p, _) => p.ParameterType == typeof(IFeature) && p.Name == "examineFullFeature",
					(_, c) => c.ResolveKeyed<IFeature>("ExamineFullFeature"))
				.As<IEmailFilterBarViewModelFactory>()
				.SingleInstance();

			// Built by hand because several arguments are keyed; argument order must track
			// the EmailExplorerFactory constructor. EmailExplorerFactory is registered only as
			// itself.
			builder.Register(c =>
					new EmailExplorerFactory(
						c.Resolve<IMessageBus>(),
						c.Resolve<ICaseQuerier>(),
						c.Resolve<IEventHandlerRunner>(),
						c.Resolve<IExplorerKeyBindingHelper>(),
						c.Resolve<Utilities.Timing.IIdleTracker>(),
						c.Resolve<IDynamicArtifactLoader>(),
						c.Resolve<IVirtualArtifactHitItemLoader>(),
						c.ResolveKeyed<ISingleItemCardsProvider<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Email),
						c.Resolve<ICancellationTokenSourceFactory>(),
						c.Resolve<IEmailExplorerBuilder>(),
						c.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact),
						c.Resolve<IEmailInteractionEventBroker>(),
						c.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToSuperTimelineExplorer),
						c.Resolve<IDispatchHelper>(),
						c.Resolve<IEmailFilterBarViewModelFactory>(),
						c.ResolveKeyed<IFeature>("ExamineFullFeature"),
						c.Resolve<IPortableCaseTracker>(),
						c.ResolveKeyed<ITagCardFactory>(ModuleHelper.Explorer.Email),
						c.Resolve<ITagsProvider>(),
						c.Resolve<IBuildEmailExplorerProgressDetailsViewModel>(),
						c.Resolve<IArtifactExportWizardCommand>(),
						c.Resolve<IMutableTagsCommentsSyncController>(),
						c.Resolve<IHelpDocumentationService>(),
						c.Resolve<IApplicationSettings>(),
						c.Resolve<IDialogService>(),
						c.Resolve<IJobsManager>(),
						c.Resolve<IArtifactMetadataLookupHelper>()))
					.SingleInstance();

			// Because this registration is a singleton, Create runs only once, on the first
			// resolution of the keyed IExplorerViewModel. It depends on the factory registration
			// above staying resolvable by its concrete type.
			builder.Register(c => c
						.Resolve<EmailExplorerFactory>()
						.Create())
					.Keyed<IExplorerViewModel>(ModuleHelper.Explorer.Email)
					.SingleInstance();
		}
	}
}
