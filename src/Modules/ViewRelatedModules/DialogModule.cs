/*
 * Registers dialog-related view models and factories as single instances. The dialog service is
 * not built here but taken from a component context passed in at construction.
 */
using Autofac;
using Zaldaro.Analysis.DataProviders.MergeCase;
using Zaldaro.ViewModels.MergeCase;
using Zaldaro.ViewModels.Dialogs;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Controls.ViewModels.MessageBox;
using Zaldaro.Import.Case;

namespace Zaldaro.IEF.Examine.Modules.ViewRelatedModules
{
	internal class DialogModule : Module
	{
		/// <summary>
		/// Holds an earlier context so this container reuses that context's dialog service rather
		/// than creating its own. That context must still be usable when IDialogService is first
		/// resolved.
		/// </summary>
		private readonly IComponentContext _initialComponents;

		public DialogModule(IComponentContext initialComponents)
		{
			_initialComponents = initialComponents;
		}

		protected override void Load(ContainerBuilder builder)
		{
			builder.Register(c => _initialComponents.Resolve<IDialogService>()).As<IDialogService>().SingleInstance();

			// Both merge factories take an IMergeSourceDataFetcher but get different keyed
			// fetchers: this one gets MergeCaseDataFetcherKey, and the metadata factory below gets
			// MergeMetadataFetcherKey.
			builder.RegisterType<MergeCaseDialogViewModelFactory>()
				.As<IMergeCaseDialogViewModelFactory>()
				.WithParameter((pi, _) => pi.ParameterType == typeof(IMergeSourceDataFetcher),
				(_, ctx) => ctx.ResolveKeyed<IMergeSourceDataFetcher>("MergeCaseDataFetcherKey"))
				.SingleInstance();

			builder.RegisterType<MergeSourceDataExtractor>().As<IMergeSourceDataExtractor>().SingleInstance();
			builder.RegisterType<MergeMetadataDialogViewModelFactory>().As<IMergeMetadataDialogViewModelFactory>()
				.WithParameter((pi, _) => pi.ParameterType == typeof(IMergeSourceDataFetcher),
				(_, ctx) => ctx.ResolveKeyed<IMergeSourceDataFetcher>("MergeMetadataFetcherKey"))
				.SingleInstance();
			builder.RegisterType<MessageBoxWithResultViewModel>().As<IMessageBoxWithResultViewModel>().SingleInstance();

			builder.RegisterType<FindSimilarPhotosDialogViewModel>().As<IFindSimilarPhotosDialog>().SingleInstance();

			builder.RegisterType<DoNotShowAgainDialogFactory>().As<IDoNotShowAgainDialogFactory>().SingleInstance();
		}
	}
}
