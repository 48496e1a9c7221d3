/*
 * Registers the filter services with an Autofac container, each as one shared instance created on
 * first resolve. Most are bound to a single interface. Several also expose IMessageBusClient, so
 * the same singleton is returned both under its own interface and among the message bus clients.
 * Where a constructor needs a particular implementation, a ResolvedParameter matches the parameter
 * by type, and sometimes by name, and supplies a keyed registration instead of the default one.
 */
using System.Reflection;
using System.Windows.Input;
using Autofac;
using Autofac.Core;
using Zaldaro.Analysis.DataProviders.Relationship;
using Zaldaro.Analysis.DataProviders.SavedFilters;
using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Axiom.Filter.Api;
using Zaldaro.Axiom.Filter.Api.SavedFilters;
using Zaldaro.Axiom.Model.Case.Api.Filtering;
using Zaldaro.Messaging;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Dialogs;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.FilterBar.SavedFilters;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.Manager.SavedFilters;

namespace Zaldaro.IEF.Examine.Modules
{
	internal class FilterModule : Autofac.Module
	{
		public enum AdvancedDynamicFilter
		{
			Artifact,
			FileSystem,
			Media,
			Source,
			Timeline
		}

		/// <summary>
		/// These keys must stay equal to the string literals used in Load; code resolving by a
		/// constant finds the registration only while both spell the same text.
		/// </summary>
		public const string ArtifactFilterLookupKey = "ArtifactFilterLookupKey";

		public const string FileSystemFilterLookupKey = "FileSystemFilterLookupKey";

		public const string TimelineFilterLookupKey = "TimelineFilterLookupKey";

		public const string GlobalSavedFiltersRepositoryKey = "GlobalSavedFiltersRepositoryKey";

		public const string LocalSavedFiltersRepositoryKey = "LocalSavedFiltersRepositoryKey";

		protected override void Load(ContainerBuilder builder)
		{
			builder.RegisterType<FilterStore>().As<IFilterStore>().SingleInstance();
			builder.RegisterType<FilterViewModelLookup>().As<IFilterViewModelLookup>().SingleInstance();
			builder.RegisterType<ManualFilterCacheInvalidationSource>().As<IFilterCacheInvalidationSource>().SingleInstance();
			builder.RegisterType<DateTimeFilterViewModel>().As<IDateTimeFilterViewModel, IMessageBusClient>().SingleInstance();
			builder.RegisterType<EvidenceFilterFactory>().As<IEvidenceFilterFactory>().SingleInstance();
			builder.RegisterType<DateTimeFilterHistoryProvider>().As<IDateTimeFilterHistoryProvider>().SingleInstance();
			// Any constructor parameter of type IDateTimeGetter receives the component keyed
			// "DateTimeGetterArtifact"; resolution throws when the singleton is first built if no
			// component carries that key.
			builder.RegisterType<RelativeDateTimeFilterViewModel>().As<IRelativeDateTimeFilterViewModel, IMessageBusClient>().WithParameter(new ResolvedParameter((ParameterInfo pi, IComponentContext _) => pi.ParameterType == typeof(IDateTimeGetter), (ParameterInfo _, IComponentContext ctx) => ctx.ResolveKeyed<IDateTimeGetter>("DateTimeGetterArtifact"))).SingleInstance();
			// The three IInteractionEventBroker parameters are told apart only by parameter name,
			// so renaming one in the constructor silently drops its match and leaves Autofac to
			// use an unkeyed broker or fail. The build state provider comes from the
			// "TimelineProviderKey" registration. The trailing As adds IMessageBusClient to the
			// same registration, so both services share one instance.
			builder.RegisterType<RelativeDateTimeFilterDialogViewModel>().As<IRelativeDateTimeFilterDialogViewModel>().WithParameter(new ResolvedParameter((ParameterInfo pi, IComponentContext _) => pi.ParameterType == typeof(IInteractionEventBroker) && pi.Name == "switchToArtifactExplorerBroker", (ParameterInfo _, IComponentContext ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))).WithParameter(new ResolvedParameter((ParameterInfo pi, IComponentContext _) => pi.ParameterType == typeof(IInteractionEventBroker) && pi.Name == "switchToFileSystemBroker", (ParameterInfo _, IComponentContext ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToFileSystem))).WithParameter(new ResolvedParameter((ParameterInfo pi, IComponentContext _) => pi.ParameterType == typeof(IInteractionEventBroker) && pi.Name == "switchToSuperTimelineExplorerBroker", (ParameterInfo _, IComponentContext ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToSuperTimelineExplorer))).WithParameter(new ResolvedParameter((ParameterInfo pi, IComponentContext _) => pi.ParameterType == typeof(IBuildStateProvider), (ParameterInfo _, IComponentContext ctx) => ctx.ResolveKeyed<IBuildStateProvider>("TimelineProviderKey"))).As<IMessageBusClient>().SingleInstance();
			builder.RegisterType<RelativeDateTimeFilterCommandFactory>().As<IRelativeDateTimeFilterCommandFactory>().SingleInstance();
			// Three separate registrations of the same type, so each key yields its own
			// FilterNameLookup singleton; artifact, file system and timeline lookups hold no
			// shared state.
			builder.RegisterType<FilterNameLookup>().Keyed<IFilterNameLookup>("ArtifactFilterLookupKey").SingleInstance();
			builder.RegisterType<FilterNameLookup>().Keyed<IFilterNameLookup>("FileSystemFilterLookupKey").SingleInstance();
			builder.RegisterType<FilterNameLookup>().Keyed<IFilterNameLookup>("TimelineFilterLookupKey").SingleInstance();
			builder.RegisterType<SavedFilterFactory>().As<ISavedFilterFactory>().SingleInstance();
			builder.RegisterType<SavedFilterHelper>().As<ISavedFilterHelper>().SingleInstance();
			builder.RegisterType<SavedFiltersSerializer>().As<ISavedFiltersSerializer>().SingleInstance();
			builder.RegisterType<SavedFiltersImporter>().As<ISavedFiltersImporter>().SingleInstance();
			builder.RegisterType<SavedFiltersExporter>().As<ISavedFiltersExporter>().SingleInstance();
			// Both repositories are registered only by key and never as a plain
			// ISavedFiltersRepository here, so consumers must request them by key, as the manager
			// registration below does.
			builder.RegisterType<GlobalSavedFiltersRepository>().Keyed<ISavedFiltersRepository>("GlobalSavedFiltersRepositoryKey").SingleInstance();
			builder.RegisterType<LocalSavedFiltersRepository>().Keyed<ISavedFiltersRepository>("LocalSavedFiltersRepositoryKey").SingleInstance();
			// Both constructor parameters share the type ISavedFiltersRepository, so the parameter
			// names decide which is global and which is local. Swapping or renaming them would mix
			// up the repositories or stop the match.
			builder.RegisterType<SavedFiltersManager>().As<ISavedFiltersManager>().WithParameter(new ResolvedParameter((ParameterInfo pi, IComponentContext _) => pi.ParameterType == typeof(ISavedFiltersRepository) && pi.Name == "globalSavedFiltersRepository", (ParameterInfo _, IComponentContext ctx) => ctx.ResolveKeyed<ISavedFiltersRepository>("GlobalSavedFiltersRepositoryKey"))).WithParameter(new ResolvedParameter((ParameterInfo pi, IComponentContext _) => pi.ParameterType == typeof(ISavedFiltersRepository) && pi.Name == "localSavedFiltersRepository", (ParameterInfo _, IComponentContext ctx) => ctx.ResolveKeyed<ISavedFiltersRepository>("LocalSavedFiltersRepositoryKey"))).SingleInstance();
			builder.RegisterType<SavedFiltersController>().As<ISavedFiltersController, IMessageBusClient>().SingleInstance();
			builder.RegisterType<SavedFilterNameDialogViewModelFactory>().As<ISavedFilterDialogViewModelFactory>().SingleInstance();
			// The manageSavedFiltersCommand parameter is filled from the ICommand keyed
			// "ManageSavedFiltersCommandKey", not from any unkeyed ICommand.
			builder.RegisterType<SavedFiltersViewModel>().As<ISavedFiltersViewModel, IMessageBusClient>().WithParameter(new ResolvedParameter((ParameterInfo pi, IComponentContext _) => pi.ParameterType == typeof(ICommand) && pi.Name == "manageSavedFiltersCommand", (ParameterInfo _, IComponentContext ctx) => ctx.ResolveKeyed<ICommand>("ManageSavedFiltersCommandKey"))).SingleInstance();
		}
	}
}
