using Autofac;
using Zaldaro.Analysis.Messages;
using Zaldaro.Integrations.Api;
using Zaldaro.Manager.Cases.ItemRetrievers;
using Zaldaro.Messaging;
using Zaldaro.ViewModels.Integrations.Oslo;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    ///     Registers dependencies needed to work with opening a case in Oslo
    /// </summary>
    internal class OsloModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Single instance, so the integration and anything else resolving the connection
            // details see the same object.
            builder.RegisterType<OsloConnectionDetails>().As<IOsloConnectionDetails>().SingleInstance();

            // The same instance serves both IOsloIntegration and the general IProductIntegration
            // service.
            builder.RegisterType<OsloIntegration>().As<IOsloIntegration>().As<IProductIntegration>().SingleInstance();
        }
    }
}
