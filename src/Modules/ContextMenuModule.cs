/*
 * Wires the context-menu and pin factories into the Autofac container for the examine views. Load
 * first registers nine pin factories for artifact hit items and the pin collection factory. It
 * then registers the artifact-type context menu factory, whose constructor arguments are chosen by
 * type and, for commands, by parameter name. Every registration is a single instance, so each
 * factory is built on first resolve and then shared. Keyed commands and features are looked up
 * only when the factory is first built, so their keys only need to be registered somewhere in the
 * container by then.
 */
using System.Windows.Input;
using Autofac;
using Zaldaro.Features;
using Zaldaro.IEF.Common.Modules;
using Zaldaro.IEF.Examine.Modules.Extensions;
using Zaldaro.Messaging;
using Zaldaro.Model.Case.Artifacts.IO;
using Zaldaro.Model.Case.Artifacts.Metadata.Api;
using Zaldaro.Model.Case.Artifacts.Metadata.Api.Accessors;
using Zaldaro.Model.Case.Keywords;
using Zaldaro.Model.Case.Keywords.FullText;
using Zaldaro.Model.Case.Source;
using Zaldaro.Model.JobKeys;
using Zaldaro.PostProcessing.Keywords;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Commands.Exams;
using Zaldaro.ViewModels.Exams.DataLoaders;
using Zaldaro.ViewModels.Exams.DataWorkers;
using Zaldaro.ViewModels.Exports.Intermediary;
using Zaldaro.ViewModels.Exports.Intermediary.ArtifactGroup;
using Zaldaro.ViewModels.Exports.Intermediary.ExaminerDefined;
using Zaldaro.ViewModels.Exports.Intermediary.Sources;
using Zaldaro.ViewModels.FullText;
using Zaldaro.ViewModels.HitViews.Features;
using Zaldaro.ViewModels.HitViews.Footer;
using Zaldaro.ViewModels.Keywords;
using Zaldaro.ViewModels.NavigationItems;
using Zaldaro.ViewModels.NavigationItems.ExaminerDefined;
using Zaldaro.ViewModels.Options;
using Zaldaro.ViewModels.Options.Artifacts;
using MHGEntAccessors = Zaldaro.Model.Case.Artifacts.Metadata.Entities.Accessors;

namespace Zaldaro.IEF.Examine.Modules
{
	class ContextMenuModule : Module
	{
		protected override void Load(ContainerBuilder builder)
		{
			RegisterPinFactories(builder);

			// Matching is done per constructor parameter. The three ICommand parameters are told
			// apart by name: exportCommand, artifactExportIntermediaryCommand and
			// deleteExaminerDefinedArtifactGroupCommand. If one of those constructor parameters is
			// renamed, its match is silently lost and it falls back to ordinary resolution of
			// ICommand. Every IJobTypeKey parameter, whatever its name, gets the timeline job key,
			// and every IFeature parameter gets the "ExamineFullFeature" feature.
			builder.RegisterType<ArtifactTypeContextMenuFactory>()
						 .As<IArtifactTypeContextMenuFactory>()
						 .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "exportCommand",
														(_, ctx) => ctx.Resolve<IArtifactExportWizardCommand>())
						 .WithParameter((pi, _) => pi.ParameterType == typeof(IJobTypeKey),
														(_, ctx) => ctx.ResolveKeyed<IJobTypeKey>(JobsModule.JobTypeKeys.TimelineJobKey))
						 .WithParameter((pi, _) => pi.ParameterType == typeof(IFeature),
														(_, ctx) => ctx.ResolveKeyed<IFeature>("ExamineFullFeature"))
						 .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "artifactExportIntermediaryCommand",
														(_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ExportCommandType.TriggerArtifactExport))
						 .WithParameter((pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "deleteExaminerDefinedArtifactGroupCommand",
														(_, ctx) => ctx.ResolveKeyed<ICommand>("DeleteExaminerArtifactGroupCommandKey"))
						 .SingleInstance();
		}

		/// <summary>
		/// All nine pin factories register the same service, IPinFactory of IArtifactHitItem.
		/// Autofac returns all of them in registration order when an IEnumerable of that service is
		/// requested, but only the last one, OpenLocationPinFactory, when a single instance is
		/// resolved.
		/// </summary>
		private void RegisterPinFactories(ContainerBuilder builder)
		{
			// Any ICommand constructor parameter of this pin factory gets the command keyed as the
			// hit-items export, not an unkeyed ICommand.
			builder.RegisterType<ExportPinFactory>()
				.WithParameter((pi, _) => pi.ParameterType == typeof(ICommand),
					(_, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ExportCommandType.HitItems))
				.As<IPinFactory<Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitItem>>().SingleInstance();

			builder.RegisterType<Zaldaro.ViewModels.Exporting.Memory.ExportMemoryItemsPinFactory>()
				.As<IPinFactory<Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitItem>>().SingleInstance();

			builder.RegisterType<SaveDocumentsPinFactory>()
				.As<IPinFactory<Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitItem>>().SingleInstance();

			builder.RegisterType<ChangeEncodingPinFactory>()
				.As<IPinFactory<Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitItem>>().SingleInstance();

			builder.RegisterType<OpenExternalHitPinFactory>()
				.As<IPinFactory<Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitItem>>().SingleInstance();

			builder.RegisterType<FilterOnConversationPinFactory>()
				.As<IPinFactory<Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitItem>>().SingleInstance();

			builder.RegisterType<WorldMapViewPinFactory>()
				.As<IPinFactory<Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitItem>>().SingleInstance();

			builder.RegisterType<ProfilePinFactory>()
				.As<IPinFactory<Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitItem>>().SingleInstance();

			builder.RegisterType<OpenLocationPinFactory>()
				.As<IPinFactory<Zaldaro.ViewModels.HitItems.Artifact.IArtifactHitItem>>().SingleInstance();

			builder.RegisterType<PinCollectionFactory>()
				.As<IPinCollectionFactory>()
				.SingleInstance();
		}
	}
}
