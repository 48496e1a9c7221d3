/*
 * Registers telemetry and analytics services, taking most instances from the lifetime scope passed
 * to the constructor. The lambda registrations call into that scope only when first resolved, so
 * the scope must not be disposed while this container can still resolve them. Single-instance
 * registrations then keep the result. Some analytics keys are re-exposed here unchanged, while one
 * is replaced by an adapter.
 */
using Autofac;
using Microsoft.Extensions.Options;
using Zaldaro.IEF.Examine.Goose;
using Zaldaro.Analytics;
using Zaldaro.IEF.Examine.Telemetry;
using Zaldaro.IEF.Examine.Telemetry.MachineStats;
using Zaldaro.Manager;
using Zaldaro.Messaging;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry.Timing;

namespace Zaldaro.IEF.Examine.Modules
{
    internal class TelemetryModule : Module
    {
        /// <summary>
        /// Held for the lifetime of the module so the resolve lambdas below can reach it later, not
        /// just during Load.
        /// </summary>
        private readonly ILifetimeScope _initialScope;

        public TelemetryModule(ILifetimeScope initialScope)
        {
            _initialScope = initialScope;
        }
        
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<TelemetryTimeTrackerManager>().As<ITelemetryTimeTrackerManager>().SingleInstance();

            // The TelemetryCapture built in the initial scope is reused here and exposed both as
            // ITelemetryCapture and as a message bus client.
            builder.Register(_ => _initialScope.Resolve<TelemetryCapture>()).As<ITelemetryCapture>().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<ComputerTelemetryInfoFactory>().As<IComputerTelemetryInfoFactory>().SingleInstance();
            builder.RegisterType<MachineStatsTelemetry>().As<IMachineStatsTelemetry>().SingleInstance();

            // In this container the Gainsight key resolves to an adapter built from the initial
            // scope's GA4 and Gainsight managers, not to the Gainsight manager alone.
            builder.Register(_ => new ProductAwareAnlyticsManagerSingletonAdapter(
                                                                _initialScope.ResolveKeyed<IProductAwareAnalyticsManager>("EXAMINE_GA4_MANAGER_KEY"),
                                                                _initialScope.ResolveKeyed<IProductAwareAnalyticsManager>("EXAMINE_GAINSIGHT_MANAGER_KEY")))
                .Keyed<IProductAwareAnalyticsManager>("EXAMINE_GAINSIGHT_MANAGER_KEY")
                .SingleInstance();

            // The same manager is reachable by key and as the unkeyed IAnalyticsManager, so plain
            // IAnalyticsManager dependencies receive it.
            builder.Register(_ => _initialScope.ResolveKeyed<IProductAwareAnalyticsManager>("REY_GA4_MANAGER_KEY"))
                .As<IAnalyticsManager>()
                .Keyed<IProductAwareAnalyticsManager>("REY_GA4_MANAGER_KEY")
                .SingleInstance();

            builder.Register(_ => _initialScope.ResolveKeyed<IProductAwareAnalyticsManager>("EXAMINE_APPLICATION_INSIGHTS_MANAGER_KEY"))
                .Keyed<IProductAwareAnalyticsManager>("EXAMINE_APPLICATION_INSIGHTS_MANAGER_KEY")
                .SingleInstance();

            builder.RegisterType<TelemetryCaseQuerierTryMethodExceptionReporter>().As<ICaseQuerierTryMethodExceptionReporter>().SingleInstance();

            // The Goose options configured in the initial scope also configure GooseModule's options here.
            builder.Register(_ => _initialScope.Resolve<IConfigureOptions<GooseTelemetryOptions>>()).As<IConfigureOptions<GooseTelemetryOptions>>();
        }
    }
}
