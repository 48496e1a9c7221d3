/*
 * Registers the portable case detector and tracker as container-wide singletons, so every
 * consumer, including TelemetryCapture in the telemetry module, shares one IPortableCaseTracker.
 */
using Autofac;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Manager.Helpers;
using Zaldaro.ViewModels.Exporting.Helpers;

namespace Zaldaro.IEF.Examine.Modules
{
    class EarlyPortableCaseModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<PortableCaseDetector>()
                .As<IPortableCaseDetector>()
                .SingleInstance();

            builder.RegisterType<PortableCaseTracker>()
                .As<IPortableCaseTracker>()
                .SingleInstance();
        }
    }
}
