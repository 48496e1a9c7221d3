/*
 * Builds the Autofac registrations that tie each column, thumbnail and row view state manager,
 * plus the go-to-hit helper and the export client, to the keyed filter, sort, lookup and context
 * services they need. Each registration uses parameter predicates to pick constructor arguments by
 * type, and sometimes by name, and resolves them from keyed services rather than from default
 * registrations. Every registration is a single instance, so consumers resolving the same
 * registration share one object. The export client reaches back into the collection of view state
 * managers to find the single-artifact column manager, so it depends on the registrations above
 * it.
 */
using System.Linq;
using Autofac;
using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Exporting.Helpers;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.FilterBar.ColumnFilterFactories;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.ViewState;
using Zaldaro.ViewModels.ViewState.Artifact;
using Zaldaro.ViewModels.ViewState.FileSystem;
using Zaldaro.ViewModels.ViewState.SuperTimeline;
using Zaldaro.ViewModels.Sorting;
using System.Collections.Generic;
using Zaldaro.Messaging;

namespace Zaldaro.IEF.Examine.Modules.ViewRelatedModules
{
	/// <summary>
	/// This module registers all of the IViewStateManager implementations for all column, thumbnail and data viewports.
	///
	/// IViewStateManages are scoped at the global level to allow modification of shared view state through UI events.
	/// </summary>
	internal class ViewStateModule : Module
	{
		/// <summary>
		/// Keys for the multi-artifact column manager; consumers resolve
		/// IColumnViewStateManager&lt;IHitDataContext&gt; with one of these keys to pick a specific
		/// instance.
		/// </summary>
		public const string MultiArtifactColumnViewStateManagerKey = "MultiArtifactColumnViewStateManagerKey";
		/// <summary>
		/// Key for the single-artifact column manager, the one registered from
		/// ArtifactColumnViewStateManager.
		/// </summary>
		public const string SingleArtifactColumnViewStateManagerKey = "SingleArtifactColumnViewStateManagerKey";
		/// <summary>
		/// Keys the second, separate registration of MultiArtifactColumnViewStateManager, so it
		/// resolves to a different singleton from the one under
		/// MultiArtifactColumnViewStateManagerKey.
		/// </summary>
		public const string MultiArtifactColumnRouteViewStateManagerKey = "MultiArtifactColumnRouteViewStateManagerKey";

		/// <inheritdoc/>
		protected override void Load(ContainerBuilder builder)
		{
			// The helper takes two IFilterBarViewModel arguments, so their predicates also match
			// on parameter name; renaming those constructor parameters stops the match, and the
			// container then resolves them by type alone.
			builder.RegisterType<GoToHitHelper>()
				   .As<IGoToHitHelper>()
				   .WithParameter((pi, _) => pi.ParameterType == typeof(ISourceLinkCommandFactory), (_, ctx) => ctx.ResolveKeyed<ISourceLinkCommandFactory>("SOURCE_LINK_FILE_SYSTEM"))
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel) && pi.Name == "fileSystemFilterBarViewModel", (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.FileSystem))
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterBarViewModel) && pi.Name == "artifactFilterBarViewModel", (_, ctx) => ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.Artifact))
				   .SingleInstance();

			// Exposed as IViewStateManager, as a keyed column manager and as a message bus client,
			// all from one registration, so every route yields the same single instance. Each
			// WithParameter swaps in a keyed artifact service for a constructor argument of that
			// type.
			builder.RegisterType<ArtifactColumnViewStateManager>()
				   .As<IViewStateManager>()
				   .Keyed<IColumnViewStateManager<Axiom.Model.Case.Api.Hits.Context.IHitDataContext>>(SingleArtifactColumnViewStateManagerKey)
				   .As<IMessageBusClient>()
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IEnumerable<IColumnFilterViewModelFactory>), (_, ctx) => ctx.Resolve<IColumnFilterViewModelFactoryProvider>().ColumnFilterViewModelFactories)
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IColumnToFieldSortOrderConverter), (_, ctx) => ctx.ResolveKeyed<IColumnToFieldSortOrderConverter>("ArtifactColumnToSortOrderConverterKey"))
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterNameLookup), (_, ctx) => ctx.ResolveKeyed<IFilterNameLookup>("ArtifactFilterLookupKey"))
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterListener), (_, ctx) => ctx.ResolveKeyed<DynamicFilterViewModel>(ModuleHelper.Explorer.Artifact))
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
				   .SingleInstance();

			// Same argument wiring as the single-artifact manager, so both artifact column
			// managers share the artifact sort converter, filter lookup, dynamic filter and
			// context updater.
			builder.RegisterType<MultiArtifactColumnViewStateManager>()
				   .As<IViewStateManager>()
				   .Keyed<IColumnViewStateManager<Axiom.Model.Case.Api.Hits.Context.IHitDataContext>>(MultiArtifactColumnViewStateManagerKey)
				   .As<IMessageBusClient>()
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IEnumerable<IColumnFilterViewModelFactory>), (_, ctx) => ctx.Resolve<IColumnFilterViewModelFactoryProvider>().ColumnFilterViewModelFactories)
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IColumnToFieldSortOrderConverter), (_, ctx) => ctx.ResolveKeyed<IColumnToFieldSortOrderConverter>("ArtifactColumnToSortOrderConverterKey"))
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterNameLookup), (_, ctx) => ctx.ResolveKeyed<IFilterNameLookup>("ArtifactFilterLookupKey"))
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterListener), (_, ctx) => ctx.ResolveKeyed<DynamicFilterViewModel>(ModuleHelper.Explorer.Artifact))
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
				   .SingleInstance();

			// Because this is its own registration, SingleInstance gives it a separate object from
			// the previous registration of the same type, with its own view state. Both also
			// appear among all IViewStateManager and IMessageBusClient instances.
			builder.RegisterType<MultiArtifactColumnViewStateManager>()
				   .As<IViewStateManager>()
				   .Keyed<IColumnViewStateManager<Axiom.Model.Case.Api.Hits.Context.IHitDataContext>>(MultiArtifactColumnRouteViewStateManagerKey)
				   .As<IMessageBusClient>()
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IEnumerable<IColumnFilterViewModelFactory>), (_, ctx) => ctx.Resolve<IColumnFilterViewModelFactoryProvider>().ColumnFilterViewModelFactories)
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IColumnToFieldSortOrderConverter), (_, ctx) => ctx.ResolveKeyed<IColumnToFieldSortOrderConverter>("ArtifactColumnToSortOrderConverterKey"))
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterNameLookup), (_, ctx) => ctx.ResolveKeyed<IFilterNameLookup>("ArtifactFilterLookupKey"))
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterListener), (_, ctx) => ctx.ResolveKeyed<DynamicFilterViewModel>(ModuleHelper.Explorer.Artifact))
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
				   .SingleInstance();

			// The constructor asks for IContextUpdater, and the predicate answers with the
			// artifact-keyed IArtifactContextUpdater, the same keyed service the column managers
			// receive.
			builder.RegisterType<ArtifactThumbnailViewStateManager>()
				   .As<IViewStateManager>()
				   .As<IThumbnailViewStateManager>()
				   .As<IMessageBusClient>()
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
				   .SingleInstance();

			// Registered without IMessageBusClient, so it is not among the resolved message bus
			// clients; its context updater and sort converter come from the same artifact keys the
			// column managers use.
			builder.RegisterType<ArtifactRowViewStateManager>()
				   .As<IViewStateManager>()
				   .As<IRowViewStateManager>()
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IColumnToFieldSortOrderConverter), (_, ctx) => ctx.ResolveKeyed<IColumnToFieldSortOrderConverter>("ArtifactColumnToSortOrderConverterKey"))
				   .SingleInstance();

			// Exposed only as a source-data column manager and a message bus client, not as
			// IViewStateManager, so the export lookup below never sees it. Sort converter, filter
			// listener and lookup all come from file system keys.
			builder.RegisterType<FileSystemColumnViewStateManager>()
				   .As<IColumnViewStateManager<Data.ISourceDataContext>>()
				   .As<IMessageBusClient>()
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IColumnToFieldSortOrderConverter), (_, ctx) => ctx.ResolveKeyed<IColumnToFieldSortOrderConverter>("SourceColumnToSortOrderConverterKey"))
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IEnumerable<IColumnFilterViewModelFactory>), (_, ctx) => ctx.Resolve<IColumnFilterViewModelFactoryProvider>().ColumnFilterViewModelFactories)
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterListener), (_, ctx) => ctx.ResolveKeyed<DynamicFilterViewModel>(ModuleHelper.Explorer.FileSystem))
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterNameLookup), (_, ctx) => ctx.ResolveKeyed<IFilterNameLookup>("FileSystemFilterLookupKey"))
				   .SingleInstance();

			// The filter listener is resolved with the FileSystem explorer key, while the filter
			// name lookup uses the timeline key; there is no sort converter override here.
			builder.RegisterType<SuperTimelineColumnViewStateManager>()
				   .As<IColumnViewStateManager<Data.Timeline.ITimelineDataContext>>()
				   .As<IMessageBusClient>()
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IEnumerable<IColumnFilterViewModelFactory>), (_, ctx) => ctx.Resolve<IColumnFilterViewModelFactoryProvider>().ColumnFilterViewModelFactories)
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterNameLookup), (_, ctx) => ctx.ResolveKeyed<IFilterNameLookup>("TimelineFilterLookupKey"))
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IFilterListener), (_, ctx) => ctx.ResolveKeyed<DynamicFilterViewModel>(ModuleHelper.Explorer.FileSystem))
				   .SingleInstance();

			// Its column manager argument is found by resolving every IViewStateManager, which
			// creates all five registered singletons, and taking the first
			// ArtifactColumnViewStateManager. There is one such registration, so it is the same
			// object keyed by SingleArtifactColumnViewStateManagerKey. First throws if none is
			// registered.
			builder.RegisterType<ViewStateExportMessageBusClient>()
				   .As<IMessageBusClient>()
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IColumnViewStateManager<Axiom.Model.Case.Api.Hits.Context.IHitDataContext>), (_, ctx) => ctx.Resolve<IEnumerable<IViewStateManager>>().OfType<ArtifactColumnViewStateManager>().First())
				   .SingleInstance();
		}
	}
}
