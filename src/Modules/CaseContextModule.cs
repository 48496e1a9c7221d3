/*
 * Registers case context services as shared singletons, including the case querier and two message
 * bus clients for case events.
 */
using Autofac;
using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Analysis.DataProviders.Artifacts;
using Zaldaro.Analysis.DataProviders.Cases;
using Zaldaro.Manager;
using Zaldaro.Messaging;

namespace Zaldaro.IEF.Examine.Modules
{
    internal class CaseContextModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<CaseContextDataProvider>().As<ICaseContextDataProvider>().SingleInstance();

            // Built by hand so that the exception reporter is assigned to the
            // TryMethodExceptionReporter property after construction; RegisterType would fill only
            // constructor parameters unless property injection were turned on.
            builder.Register(ctx =>
            {
                var caseQuerier = new CaseQuerier(ctx.Resolve<IContextResultFactory>());
                caseQuerier.TryMethodExceptionReporter = ctx.Resolve<ICaseQuerierTryMethodExceptionReporter>();
                return caseQuerier;
            }).As<ICaseQuerier>().SingleInstance();

            builder.RegisterType<CaseDataContextFactory>().As<ICaseDataContextFactory>().SingleInstance();

            // Both are registered as IMessageBusClient, so the resolved collection of message bus
            // clients includes each of them.
            builder.RegisterType<CaseOpenedMessageBusClient>().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<CaseScanMessageBusClient>().As<IMessageBusClient>().SingleInstance();
            builder.RegisterType<MultiArtifactFragmentMapProvider>().As<IMultiArtifactFragmentMapProvider>().SingleInstance();
        }
    }
}
