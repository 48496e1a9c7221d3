/*
 * Registers the file-system browsing, file-type detection and file/folder saving services into an
 * Autofac container. Load first calls the detector and saver helpers, then registers the source
 * data set, hit-item, tree, breadcrumb, recursive-dropdown, context-menu and explorer services.
 * Every registration is SingleInstance, so each service is one shared object per container. Keyed
 * registrations connect the pieces: the tree view model stored under
 * FILE_SYSTEM_NAVIGATION_VIEW_KEY is the same object handed to the breadcrumb and the inner
 * explorer, and the inner explorer stored under FILE_FOLDER_EXPLORER_KEY is passed into
 * FileSystemExplorerViewModel.
 */
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Autofac.Core;
using Zaldaro.Analysis.Data.SourceDataSets;
using Zaldaro.Analysis.DataProviders.FileSystems.SourceSaving;
using Zaldaro.Axiom.Model.Case.Api.Sources;
using Zaldaro.Data;
using Zaldaro.Features;
using Zaldaro.IEF.Examine.Modules.Cards;
using Zaldaro.Messaging;
using Zaldaro.Model.Case;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.HitItems;
using Zaldaro.ViewModels.HitItems.FileSystem;
using Zaldaro.ViewModels.HitItems.FileSystem.FileTypes;
using Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors;
using Zaldaro.ViewModels.HitViews;
using Zaldaro.ViewModels.Helpers;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.MultiItemCards;
using Zaldaro.ViewModels.NavigationItems;
using Zaldaro.ViewModels.NavigationItems.Breadcrumb;
using Zaldaro.ViewModels.ViewOptions;
using Zaldaro.ViewModels.ViewOptions.DropdownOptions;
using Zaldaro.Threading.Tasks;

namespace Zaldaro.IEF.Examine.Modules
{
	internal class FileSystemModule : Module
	{
		/// <summary>
		/// Marks the flattening expander with a key so FilesAndFoldersSaver can take it alongside
		/// an unkeyed ISourceSetExpander of the same interface type.
		/// </summary>
		public const string FLATTENING_SOURCE_SET_EXPANDER_KEY = "FLATTENING_SOURCE_SET_EXPANDER_KEY";
		public const string FILE_SYSTEM_NAVIGATION_VIEW_KEY = "FILE_SYSTEM_NAVIGATION_VIEW_KEY";
		public const string RECURSIVE_FILE_DROPDOWN_KEY = "RECURSIVE_FILE_DROPDOWN_KEY";
		public const string FILE_FOLDER_EXPLORER_KEY = "FILE_FOLDER_EXPLORER_KEY";

		protected override void Load(ContainerBuilder builder)
		{
			LoadFileTypeProvider(builder);
			LoadSaveFilesAndFolders(builder);

			// Both interfaces come from one SingleInstance registration, so they resolve to the
			// same provider object. Changes made through ISourceDataSetProvider are therefore
			// visible through IReadOnlySourceDataSetProvider.
			builder
				.RegisterType<SourceDataSetProvider>()
				.As<ISourceDataSetProvider>()
				.As<IReadOnlySourceDataSetProvider>()
				.SingleInstance();

			builder
				.RegisterType<SourceSorterFactory>()
				.As<ISourceSorterFactory>()
				.SingleInstance();

			builder
				.RegisterType<SourceSortOrderToSorterConverter>()
				.As<ISortOrderToSorterConverter>()
				.SingleInstance();

			builder
				.RegisterType<SourceFactory>()
				.As<ISourceFactory>()
				.SingleInstance();

			builder
				.RegisterType<SourceDataContextManager>()
				.As<ISourceDataContextManager>()
				.SingleInstance();

			builder
				.RegisterType<SourceContextUpdater>()
				.As<ISourceContextUpdater>()
				.SingleInstance();

			builder
				.RegisterType<FileSystemPictureFactory>()
				.As<IFileSystemPictureFactory>()
				.SingleInstance();

			builder
				.RegisterType<FileSystemHitItemFactory>()
				.As<IVirtualItemFactory<IFileSystemHitItem>>()
				.SingleInstance();

			// Exposing the singleton as IMessageBusClient puts the same loader object into any
			// resolved IEnumerable<IMessageBusClient>, next to the other clients registered in
			// this module.
			builder
				.RegisterType<FileSystemHitItemsLoader>()
				.As<IFileSystemHitItemsLoader>()
				.As<IMessageBusClient>()
				.SingleInstance();

			builder
				.RegisterType<FileSystemHitItemsProvider>()
				.As<IFileSystemHitItemsProvider>()
				.As<IMessageBusClient>()
				.SingleInstance();
			
			// The tree is registered only under the key and as IMessageBusClient, so an unkeyed
			// INavigationViewOption request does not return it. Its IFeature constructor argument
			// is resolved by the "ExamineFullFeature" key rather than by type.
			builder.RegisterType<FileSystemTreeViewModel>()
			       .Keyed<INavigationViewOption>(FILE_SYSTEM_NAVIGATION_VIEW_KEY)
			       .As<IMessageBusClient>()
			       .WithParameter((pi, _) => pi.ParameterType == typeof(IFeature),
			                      (_, ctx) => ctx.ResolveKeyed<IFeature>("ExamineFullFeature"))
			       .SingleInstance();
			
			// The INavigationViewOption argument is looked up by the tree's key, and because the
			// tree is a singleton the breadcrumb follows the same tree instance the explorer uses.
			builder.RegisterType<FileSystemBreadcrumb>()
			       .As<IBreadcrumb<IFileSystemTreeNode>>()
			       .As<IMessageBusClient>()
			       .WithParameter((pi, _) => pi.ParameterType == typeof(INavigationViewOption),
			                      (_, ctx) => ctx.ResolveKeyed<INavigationViewOption>(FILE_SYSTEM_NAVIGATION_VIEW_KEY))
			       .SingleInstance();
			
			// Builds the two recursion choices: showing only the selected folder and showing all
			// subfolders. One registration keyed under both DropdownViewModel and
			// IDropdownViewModel with SingleInstance yields a single object for both keys, so the
			// context menu and the explorer share its selected option.
			builder.Register(c =>
			{
				var options = new[]
				{
					new DropdownOption("pack://application:,,,/Zaldaro.Views.Wpf;component/Images/Recursive - selected folder only.svg", Localization.ExamineStrings.RecursiveViewOption_Button_SelectedFolderOnly),
					new RecursiveOption("pack://application:,,,/Zaldaro.Views.Wpf;component/Images/Recursive - all subfolders.svg", Localization.ExamineStrings.RecursiveViewOption_Button_AllSubfolders)
				};
				return new DropdownViewModel(options, "RecursiveViewDropdown");
			})
			       .Keyed<DropdownViewModel>(RECURSIVE_FILE_DROPDOWN_KEY)
			       .Keyed<IDropdownViewModel>(RECURSIVE_FILE_DROPDOWN_KEY)
			       .SingleInstance();
			
			// Each WithParameter matches a constructor parameter by type and replaces its default
			// resolution with a keyed lookup. This picks the shared recursive dropdown, the
			// SwitchToArtifact broker, the file-system export command and the artifact context
			// updater.
			builder.RegisterType<FileSystemItemContextMenuFactory>()
			       .As<IViewOptionMenuItemFactory<IFileSystemViewOption>>()
				   .WithParameter((pi, _) => pi.ParameterType == typeof(IDropdownViewModel),
					(_, ctx) => ctx.ResolveKeyed<IDropdownViewModel>(RECURSIVE_FILE_DROPDOWN_KEY))
				.WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker),
					(_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToArtifact))
				.WithParameter((pi, _) => pi.ParameterType == typeof(System.Windows.Input.ICommand),
					(_, ctx) => ctx.ResolveKeyed<System.Windows.Input.ICommand>(CommandModule.ExportCommandType.FileSystem))
				.WithParameter((pi, _) => pi.ParameterType == typeof(Zaldaro.Analysis.Data.DataSets.IArtifactContextUpdater),
					(_, ctx) => ctx.ResolveKeyed<Zaldaro.Analysis.Data.DataSets.IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
				.SingleInstance();

			builder.RegisterType<FileFolderExportDirectoryHelper>()
				.As<IFileFolderExportDirectoryHelper>()
				.SingleInstance();

			// Built by hand so that several same-typed broker parameters each get a different key.
			// ToList takes a snapshot of every IFileSystemViewOption registered when this
			// singleton is first created. The explorer is registered only under
			// FILE_FOLDER_EXPLORER_KEY, so it is not returned for the
			// ModuleHelper.Explorer.FileSystem key.
			builder.Register(ctx => new FileAndFolderExplorerViewModel(ctx.Resolve<IFileSystemHitItemsProvider>(),
                    ctx.ResolveKeyed<INavigationViewOption>(FILE_SYSTEM_NAVIGATION_VIEW_KEY),
                    ctx.Resolve<IEnumerable<IFileSystemViewOption>>().ToList(), ctx.Resolve<IViewDropDownFactory>(),
                    ctx.ResolveKeyed<DropdownViewModel>(RECURSIVE_FILE_DROPDOWN_KEY),
					ctx.ResolveKeyed<IFilterBarViewModel>(ModuleHelper.Explorer.FileSystem),
                    ctx.ResolveKeyed<ISingleItemCardsProvider<IFileSystemHitItem>>(ModuleHelper.Explorer.FileSystem),
					ctx.ResolveKeyed<IMultiItemCardFactory<ISource>[]>(MultiItemCardFactoryModule.CardFactory.FileSystemMeta),
                    ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToFileSystem),
					ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.RefreshSourceStream),
					ctx.Resolve<IEventHandlerRunner>(), ctx.Resolve<ICancellationTokenSourceFactory>(),
					ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.RefreshDetailsCard),
					ctx.Resolve<IMessageBus>()))
				.Keyed<IExplorerViewModel>(FILE_FOLDER_EXPLORER_KEY)
				.SingleInstance();

			// Takes the keyed inner explorer as its IExplorerViewModel argument and is itself
			// published under ModuleHelper.Explorer.FileSystem.
			builder.RegisterType<FileSystemExplorerViewModel>()
				.Keyed<IExplorerViewModel>(ModuleHelper.Explorer.FileSystem)
				.WithParameter((pi, _) => pi.ParameterType == typeof(IExplorerViewModel),
					(_, ctx) => ctx.ResolveKeyed<IExplorerViewModel>(FILE_FOLDER_EXPLORER_KEY))
                .SingleInstance();
		}

		/// <summary>
		/// Registers the export pipeline: exception and writer factories, path helper,
		/// single-source and set exporters, set expanders, progress calculator, the saver and its
		/// message-bus client.
		/// </summary>
		private void LoadSaveFilesAndFolders(ContainerBuilder builder)
		{
			builder.RegisterType<SaveSourceExceptionFactory>()
				.As<ISaveSourceExceptionFactory>()
				.SingleInstance();

			builder.RegisterType<FileWriterFactory>()
				.As<IFileWriterFactory>()
				.SingleInstance();

			builder.RegisterType<SourceSetPathHelper>()
				.As<ISourceSetPathHelper>()
				.SingleInstance();

			builder.RegisterType<SingleSourceExporterFactory>()
				.As<ISingleSourceExporterFactory>()
				.SingleInstance();

			builder.RegisterType<SourceSetExporter>()
				.As<ISourceSetExporter>()
				.SingleInstance();

			builder.RegisterType<FlatteningSourceSetExpander>()
				.Keyed<ISourceSetExpander>(FLATTENING_SOURCE_SET_EXPANDER_KEY)
				.SingleInstance();


			builder.RegisterType<SourceSetProgressCalculator>()
				.As<ISourceSetProgressCalculator>()
				.SingleInstance();

			// The constructor has two ISourceSetExpander parameters, and they are told apart by
			// parameter name. "sourceSetExpander" gets the unkeyed registration, and
			// "flatteningSourceSetExpander" gets the keyed FlatteningSourceSetExpander. If a
			// parameter is renamed, the match fails and Autofac falls back to unkeyed resolution,
			// which never returns the flattening expander.
			builder.RegisterType<FilesAndFoldersSaver>()
				.As<IFilesAndFoldersSaver>()
				.WithParameter((pi, _) => pi.ParameterType == typeof(ISourceSetExpander)
				                         && pi.Name == "sourceSetExpander",
					(_, ctx) => ctx.Resolve<ISourceSetExpander>())
				.WithParameter((pi, _) => pi.ParameterType == typeof(ISourceSetExpander)
				                          && pi.Name == "flatteningSourceSetExpander",
					(_, ctx) => ctx.ResolveKeyed<ISourceSetExpander>(FLATTENING_SOURCE_SET_EXPANDER_KEY))
				.SingleInstance();

			// Registered only as IMessageBusClient, so the saver's client is reachable only
			// through the collection of message-bus clients.
			builder.RegisterType<FilesAndFoldersSaverMessageBusClient>()
				.As<IMessageBusClient>()
				.SingleInstance();
		}

		/// <summary>
		/// Registers the file-type detectors, the file-type provider and the file-system tree.
		/// </summary>
		private void LoadFileTypeProvider(ContainerBuilder builder)
		{
			// Every detector is registered unkeyed as IFileTypeDetector. Resolving
			// IEnumerable<IFileTypeDetector> therefore yields all fifteen in this registration
			// order, and resolving a single IFileTypeDetector returns the last one registered,
			// JsonDetector.
			builder.RegisterType<PictureDetector>()
				.As<IFileTypeDetector>()
				.SingleInstance();

			builder.RegisterType<WordDocumentDetector>()
				.As<IFileTypeDetector>()
				.SingleInstance();

			builder.RegisterType<WordImageDocumentDetector>()
				.As<IFileTypeDetector>()
				.SingleInstance();

			builder.RegisterType<ExcelDetector>()
				.As<IFileTypeDetector>()
				.SingleInstance();

			builder.RegisterType<ExcelImageDetector>()
				.As<IFileTypeDetector>()
				.SingleInstance();

			builder.RegisterType<PowerPointDetector>()
				.As<IFileTypeDetector>()
				.SingleInstance();

			builder.RegisterType<PowerPointImageDetector>()
				.As<IFileTypeDetector>()
				.SingleInstance();

			builder.RegisterType<TextDocumentDetector>()
				.As<IFileTypeDetector>()
				.SingleInstance();

			builder.RegisterType<RtfDocumentDetector>()
				.As<IFileTypeDetector>()
				.SingleInstance();

			builder.RegisterType<SqliteDatabaseDetector>()
				.As<IFileTypeDetector>()
				.SingleInstance();

			builder.RegisterType<PdfDetector>()
				.As<IFileTypeDetector>()
				.SingleInstance();

			builder.RegisterType<HiveDetector>()
				.As<IFileTypeDetector>()
				.SingleInstance();

			builder.RegisterType<PListDetector>()
				.As<IFileTypeDetector>()
				.SingleInstance();

			builder.RegisterType<ArchiveFileDetector>()
				.As<IFileTypeDetector>()
				.SingleInstance();

			builder.RegisterType<JsonDetector>()
				.As<IFileTypeDetector>()
				.SingleInstance();

			// FileTypeProvider is registered after the detectors, but Autofac resolves lazily, so
			// its dependencies do not depend on the order in which they are registered.
			builder.RegisterType<FileTypeProvider>()
				.As<IFileTypeProvider>()
				.SingleInstance();

			// One shared tree object serves the whole container because of SingleInstance.
			builder.RegisterType<FileSystemTree>()
				.As<IFileSystemTree>()
				.SingleInstance();
		}
	}
}
