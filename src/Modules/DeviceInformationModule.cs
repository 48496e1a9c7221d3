/*
 * Registers ArtifactDeviceInformationAggregrationService with Autofac as one shared instance,
 * reachable only through its IArtifactDeviceInformationAggregrationService interface.
 */
using Autofac;
using Zaldaro.Manager.DeviceInformation;

namespace Zaldaro.IEF.Examine.Modules
{
    internal class DeviceInformationModule : global::Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<ArtifactDeviceInformationAggregrationService>().As<IArtifactDeviceInformationAggregrationService>().SingleInstance();
        }
    }
}
