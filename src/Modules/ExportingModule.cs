/*
 * Registers exporting services: the exporter factory, Volatility support, export history,
 * online-review connection settings, the export message-bus client and three parameter factories
 * that differ only in export format. Most are single instances. The history service registered by
 * interface is not, so each resolve of IExportHistoryService builds a new one. A separate keyed
 * single instance serves the dashboard.
 */
using Autofac;
using Zaldaro.Analysis.DataProviders.Exporting;
using Zaldaro.Analysis.DataProviders.Exporting.Wrappers;
using Zaldaro.Export;
using Zaldaro.Export.Api.Services;
using Zaldaro.Integrations.ReviewOnline;
using Zaldaro.ViewModels.Exporting;
using System.Windows.Input;

namespace Zaldaro.IEF.Examine.Modules
{
	internal class ExportingModule : Module
	{
		public const string ExportCommandParameterFactoryNoneKey = "ExportCommandParameterFactoryNoneKey";
		public const string ExportCommandParameterFactoryVic2Key = "ExportCommandParameterFactoryVic2Key";
		public const string ExportCommandParameterFactoryVic13Key = "ExportCommandParameterFactoryVic13Key";

		public const string DashboardExportServiceKey = "DashboardExportServiceKey";

		protected override void Load(ContainerBuilder builder)
		{
			builder.RegisterType<ExporterFactory>().As<IExporterFactory>().SingleInstance();
			builder.RegisterType<MediaCategorizationsExportableObjectHelper>().As<IMediaCategorizationsExportableObjectHelper>().SingleInstance();

			builder.RegisterType<Zaldaro.Volatility.VolatilityExecutable>().As<Zaldaro.Volatility.IVolatilityExecutable>().SingleInstance();
			builder.RegisterType<VolatilityExporter>().As<IVolatilityExporter>().SingleInstance();

			builder.Register(c =>
			{
				// Built by hand with the case querier. With no SingleInstance, Autofac's default
				// scope creates a new service on every resolve.
				Zaldaro.Manager.ICaseQuerier caseQuerier = c.Resolve<Zaldaro.Manager.ICaseQuerier>();

				return new ExportHistoryService(caseQuerier);
			}).As<Zaldaro.Export.Api.Services.IExportHistoryService>();

			builder.RegisterType<ReviewOnlineConnectionConfigFactory>().As<IReviewOnlineConnectionConfigFactory>().SingleInstance();

			// Any constructor parameter of type ICommand gets the keyed ExportSummary command
			// instead of a plain resolve of ICommand.
			builder.RegisterType<ExportMessageBusClient>()
				.As<Zaldaro.Messaging.IMessageBusClient>()
				.WithParameter((pi, _) => pi.ParameterType == typeof(ICommand),
				(_, ctx) => ctx.ResolveKeyed<System.Windows.Input.ICommand>(CommandModule.ExportCommandType.ExportSummary))
				.SingleInstance();


			// The three registrations share one class and are told apart only by key, each fixing
			// the ExportType argument. For example, resolving
			// ExportCommandParameterFactoryVic13Key yields a factory built with VICTim13Format.
			builder.RegisterType<ExportCommandParameterFactory>()
				.Keyed<IExportCommandParameterFactory>(ExportCommandParameterFactoryVic2Key)
				.WithParameter((pi, _) => pi.ParameterType == typeof(ExportType),
					(_, __) => ExportType.VICTim2Format)
				.SingleInstance();

			builder.RegisterType<ExportCommandParameterFactory>()
				.Keyed<IExportCommandParameterFactory>(ExportCommandParameterFactoryVic13Key)
				.WithParameter((pi, _) => pi.ParameterType == typeof(ExportType),
					(_, __) => ExportType.VICTim13Format)
				.SingleInstance();

			builder.RegisterType<ExportCommandParameterFactory>()
				.Keyed<IExportCommandParameterFactory>(ExportCommandParameterFactoryNoneKey)
				.WithParameter((pi, _) => pi.ParameterType == typeof(ExportType),
					(_, __) => ExportType.General)
				.SingleInstance();


			// This is kept apart from the per-resolve registration above. Callers using
			// DashboardExportServiceKey share one instance, whose constructor arguments Autofac
			// resolves rather than a hand-written lambda.
			builder.RegisterType<ExportHistoryService>()
					.Keyed<IExportHistoryService>(DashboardExportServiceKey)
					.SingleInstance();

		}
	}
}
