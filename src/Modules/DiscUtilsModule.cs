/*
 * Builds a separate Autofac container for disk-image handling and exposes some of its services
 * through the outer container. The nested container is built once, lazily, on the first keyed
 * resolve. It is fed the logger factory, temp files, cancellation and messaging from the outer
 * container. The outer progress report factory and stream-provider factory builder are forwarded
 * from that nested container. The stream-provider factory is made by handing the outer case
 * querier to that forwarded builder.
 */
using Autofac;
using DiscUtils.Plugins;
using Zaldaro.Utilities.Disk;
using Zaldaro.Logging;
using Zaldaro.Logging.Autofac;
using Zaldaro.Manager.FileSystems.StreamProvider;
using Zaldaro.Model.Case.CaseTypes;
using System.Linq;
using Zaldaro.Axiom.Common.Querier.Source;
using Zaldaro.Controls.Wpf.ProgressReport;
using Zaldaro.Analysis.DataProviders.FileSystems;
using Zaldaro.Features;
using Zaldaro.Manager;
using Zaldaro.Manager.FileSystems;
using Zaldaro.Threading.Tasks;
using Zaldaro.Messaging;

namespace Zaldaro.IEF.Examine.Modules
{
	internal class DiscUtilsModule : Module
	{
		public const string DiscUtilsContainerKey = "discUtilsContainer";

		protected override void Load(ContainerBuilder builder)
		{
			builder.Register(c =>
			{
				IFeatureManager featureManager = c.Resolve<IFeatureManager>();
				// Every id returned by GetDefinedFeatures is passed, with no filtering, to the
				// dynamic plugin module.
				System.Guid[] discUtilsPlugins = featureManager.GetDefinedFeatures().Select(f => f.Id).ToArray();

				ILoggerFactory loggerFactory = c.Resolve<ILoggerFactory>();
				ITempFileManager tempFileManager = c.Resolve<ITempFileManager>();
				ICancellationTokenSourceFactory cancellationTokenSourceFactory = c.Resolve<ICancellationTokenSourceFactory>();
				IMessageBus messageBus = c.Resolve<IMessageBus>();

				// The outer services are resolved above and registered here as instances because
				// the nested container cannot see outer registrations on its own.
				var innerBuilder = new ContainerBuilder();
				innerBuilder.RegisterModule(new DiscUtilsDynamicPluginsModule(discUtilsPlugins));
				innerBuilder.RegisterModule(new ZaldaroLog4NetLoggingModule(loggerFactory));
				innerBuilder.RegisterModule(new CaseTypeModule());
				innerBuilder.RegisterModule<SourceStreamProviderFactoryModule>();

				innerBuilder.RegisterInstance(cancellationTokenSourceFactory);
				innerBuilder.RegisterInstance(tempFileManager).As<ITempFileManager>();

				innerBuilder.RegisterType<ProgressReportFactory>().As<IProgressReportFactory>().SingleInstance();
				// Built by hand so the extractor gets the outer message bus captured in this
				// closure, while its progress report factory comes from the inner container.
				innerBuilder.Register(x => new FileSystemExtractor(messageBus, x.Resolve<IProgressReportFactory>(), cancellationTokenSourceFactory)).As<IFileSystemExtractor>().SingleInstance();

				return innerBuilder.Build();
			}).Keyed<IContainer>(DiscUtilsContainerKey).SingleInstance();

			builder.Register(c =>
			{
				// Both forwarding registrations resolve the same keyed single-instance container,
				// so the outer and inner sides share one ProgressReportFactory instance.
				IContainer innerContainer = c.ResolveKeyed<IContainer>(DiscUtilsContainerKey);
				return innerContainer.Resolve<IProgressReportFactory>();
			}).As<IProgressReportFactory>().SingleInstance();

			builder.Register(c =>
			{
				IContainer innerContainer = c.ResolveKeyed<IContainer>(DiscUtilsContainerKey);
				return innerContainer.Resolve<ISourceStreamProviderFactoryBuilder>();
			}).As<ISourceStreamProviderFactoryBuilder>().SingleInstance();

			// This depends on the forwarded builder above, so resolving it also builds the nested
			// container if that has not happened yet.
			builder.Register(c =>
			{
				ISourceStreamProviderFactoryBuilder streamProviderFactoryBuilder = c.Resolve<ISourceStreamProviderFactoryBuilder>();
				ICaseQuerier caseQuerier = c.Resolve<ICaseQuerier>();

				return streamProviderFactoryBuilder.Create(caseQuerier);
			}).As<ISourceStreamProviderFactory>().SingleInstance();
		}
	}
}
