/*
 * Registers the services behind media fragment extraction, find-similar images, OCR, classifiers
 * and the analytics server client. Commands are registered only under the three public string
 * keys. Other registrations, such as the OCR text container, fetch them back by key, which works
 * regardless of order within Load because keyed lookups happen at resolve time. The analytics
 * client is built in stages: settings from the trusted storage location, connection settings and a
 * client factory combine into one shared client, which the data fetcher then receives. All
 * registrations here are single instances.
 */
using System.Windows.Input;
using Autofac;
using Zaldaro.Alc.Hints;
using Zaldaro.Analysis.DataProviders.Cases;
using Zaldaro.Analysis.DataProviders.DataAnalytics;
using Zaldaro.Analysis.DataProviders.Startup;
using Zaldaro.Analytics;
using Zaldaro.Analytics.Engine.Client.Api;
using Zaldaro.Analytics.Media.Thumbnail;
using Zaldaro.Analytics.Settings.Interfaces;
using Zaldaro.ApplicationSettings;
using Zaldaro.Axiom.Model.Case.Api.TypeId.Interfaces;
using Zaldaro.Hints;
using Zaldaro.IEF.Common.Modules;
using Zaldaro.IEF.Common.Modules.Extensions;
using Zaldaro.IEF.Examine.Modules.Extensions;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.Manager.MutableTagsComments;
using Zaldaro.Messaging;
using Zaldaro.Model.Case.Artifacts.FragmentExtractors;
using Zaldaro.Model.Case.Artifacts.FragmentExtractors.Media;
using Zaldaro.Model.Case.Artifacts.Metadata.Api.Accessors;
using Zaldaro.Model.Case.Source;
using Zaldaro.Model.JobKeys;
using Zaldaro.Model.OperatingSystem.Resolvers;
using Zaldaro.OperatingSystem.Api.Remote;
using Zaldaro.OperatingSystem.Api.ThirdPartyComponents.ExtractionTools;
using Zaldaro.OperatingSystem.Common.Command;
using Zaldaro.SessionFiles;
using Zaldaro.Utilities.OperatingSystem.ThirdPartyComponents.VirtualMachine;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Analytics;
using Zaldaro.ViewModels.Classifiers;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Commands.FindSimilarImages;
using Zaldaro.ViewModels.Commands.OCR;
using Zaldaro.ViewModels.Dialogs.Ocr;
using Zaldaro.ViewModels.HitViews;
using MHGEntAccessors = Zaldaro.Model.Case.Artifacts.Metadata.Entities.Accessors;
using InteractionEventArgs = Zaldaro.ViewModels.InteractionEventArgs;

namespace Zaldaro.IEF.Examine.Modules
{
	class DataAnalyticsModule : Module
	{
		/// <summary>
		/// Public so that other modules and view code can resolve these commands by key, since the
		/// commands have no unkeyed registration.
		/// </summary>
		public const string ExtractTextFromImagesCommandKey = "ExtractTextFromImagesCommandKey";
		public const string RunChatClassifiersCommandKey = "RunChatClassifiersCommandKey";
		public const string RunPictureClassifiersCommandKey = "RunPictureClassifiersCommandKey";

		protected override void Load(ContainerBuilder builder)
		{
			//binds Fragment Extractors
			builder.RegisterType<MediaFragmentsExtractor>().As<IMediaFragmentsExtractor>().SingleInstance();
			builder.RegisterType<FragmentStreamExtractor>().As<IFragmentStreamExtractor>().SingleInstance();
			// binds find similar images
			builder.RegisterType<FindSimilarHelper>().As<IFindSimilarHelper>().SingleInstance();
			builder.RegisterType<GpuSupportDialogService>().As<IGpuSupportDialogService>().SingleInstance();
			builder.RegisterType<ExtractTextFromImagesDialogFactory>().As<IExtractTextFromImagesDialogFactory>().WithOptionalParameterType(typeof(IMutableTagsCommentsSyncController)).SingleInstance();
			// One registration exposed as two services with SingleInstance yields a single object
			// for both. The checker that answers whether text can be extracted from images is
			// therefore the same instance that receives message bus traffic.
			builder.RegisterType<CanExtractTextFromImagesChecker>().As<ICanExtractTextFromImagesChecker>().As<IMessageBusClient>().SingleInstance();

			//zaldaro.ai binding
			builder.RegisterType<ClassifierViewModelFactory>().As<IClassifierViewModelFactory>().SingleInstance();
			builder.RegisterType<ZaldaroAiFeatureService>().As<IZaldaroAiFeatureService>().SingleInstance();
			builder.RegisterType<RunClassifiersDialogFactory>().As<IRunClassifiersDialogFactory>().WithOptionalParameterType(typeof(IMutableTagsCommentsSyncController)).SingleInstance();
			// As with the OCR checker, one shared instance serves both services. Its state-changed
			// broker parameter receives the broker keyed for classifying hits rather than any
			// other broker.
			builder.RegisterType<CanRunClassifiersChecker>()
				.As<ICanRunClassifiersChecker>()
				.WithParameter((pi, _) => pi.ParameterType == typeof(InteractionEventArgs.IInteractionStateChangedEventBroker),
					(_, ctx) => ctx.ResolveKeyed<InteractionEventArgs.IInteractionStateChangedEventBroker>(EventBrokerModule.StateChangedEventBroker.CanClassifyHits))
				.As<IMessageBusClient>()
				.SingleInstance();

			// binds ocr
			builder.RegisterType<OcrExtractTextHelper>()
				.WithParameter((pi, _) => pi.ParameterType == typeof(Zaldaro.Licensing.Interfaces.IFeature),
					(_, ctx) => ctx.ResolveKeyed<IFeature>("ZaldaroOCRFeatureKey"))
				.As<IOcrExtractTextHelper>()
				.SingleInstance();

			builder.RegisterType<Controls.ViewModels.Jobs.OcrProgressDetailsFactory>().As<Controls.ViewModels.Jobs.IOcrProgressDetailsFactory>().SingleInstance();

			// bind image analysis container
			builder.RegisterType<OcrExtractTextContainer>().As<IOcrExtractTextContainer>()
				.WithParameter((pi, _) => pi.ParameterType == typeof(ICommand), (_, ctx) => ctx.ResolveKeyed<ICommand>(ExtractTextFromImagesCommandKey))
				.SingleInstance();

			// chat classifiers commands
			builder.RegisterType<RunChatClassifiersCommand>().Keyed<ICommand>(RunChatClassifiersCommandKey).SingleInstance();
			builder.RegisterType<RunPictureClassifiersCommand>().Keyed<ICommand>(RunPictureClassifiersCommandKey).SingleInstance();
			// This is the command that the OCR text container's ICommand parameter resolves by
			// key, so the key constant must stay the same on both sides.
			builder.RegisterType<ExtractTextFromImagesCommand>().Keyed<ICommand>(ExtractTextFromImagesCommandKey).SingleInstance();

			// The storage location is read once, on the first resolve of IAnalyticsSettings, and
			// that folder path is then kept as the server log folder for the life of the
			// container.
			builder.Register(c =>
				{
					var applicationSettingsFactory = c.Resolve<IAppSettingsGlobalDataStoreFactory>();
					var serializationFolder = applicationSettingsFactory.GetTrustedStorageLocation();
					return new AnalyticsSettings { ServerLogFolderPath = serializationFolder };
				})
				.As<IAnalyticsSettings>().SingleInstance();
			builder.RegisterType<ConnectionSettings>().As<IConnectionSettings>().SingleInstance();
			builder.RegisterType<AnalyticsClientFactory>().As<IAnalyticsClientFactory>().SingleInstance();

			builder.Register(c =>
			{
				var connectionSettings = c.Resolve<IConnectionSettings>();
				var analyticsSettings = c.Resolve<IAnalyticsSettings>();
				var analyticsClientFactory = c.Resolve<IAnalyticsClientFactory>();
				// The factory runs only once because the registration is a single instance, so
				// every consumer of IAnalyticsClient shares the client built from the
				// first-resolved settings.
				return analyticsClientFactory.CreateInstance(analyticsSettings, connectionSettings);
			})
			.As<IAnalyticsClient>()
			.SingleInstance();

			builder.RegisterType<FindSimilarImageFileLoader>()
				.As<IFindSimilarImageFileLoader>()
				.SingleInstance();

			// The fetcher is constructed by hand, so the argument order must follow its
			// constructor. The DisableAEServer flag is read from the command-line parameters when
			// the fetcher is first built and passed in as a fixed value.
			builder.Register(c => new DataAnalyticsDataFetcher(c.Resolve<IAnalyticsClient>(), c.Resolve<Axiom.Model.Case.Api.TypeId.Interfaces.ITypeIdFactory>(), c.Resolve<ICaseContextDataProvider>(), c.Resolve<IFindSimilarImageFileLoader>(), c.Resolve<ICommandLineParameters>().DisableAEServer))
				.As<IDataAnalyticsDataFetcher>()
				.SingleInstance();

			// AsSelf lets code resolve the concrete type directly, while the same instance is also
			// one of the IMessageBusClient registrations.
			builder.RegisterType<DataAnalyticsMessageBusClient>().AsSelf().As<IMessageBusClient>().SingleInstance();

			// Register thumbnail provider factory
			builder.RegisterType<ThumbnailProviderFactory>()
				.As<IThumbnailProviderFactory>()
				.WithParameter((pi, _) => pi.ParameterType == typeof(Zaldaro.Logging.ILogger),
					(_, ctx) => ctx.Resolve<Zaldaro.Logging.ILogger>()).SingleInstance();
		}
	}
}
