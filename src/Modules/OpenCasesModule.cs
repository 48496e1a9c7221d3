/*
 * Registers the singletons needed when an examiner opens an existing case, from the case info and
 * source factories through recent-case tracking to the open-case view model.
 */
using Autofac;
using Zaldaro.Analysis.DataProviders.Cases;
using Zaldaro.Controls.ViewModels.CaseOpening;
using Zaldaro.Manager.Cases;
using Zaldaro.Messaging;
using Zaldaro.Model.Case;
using Zaldaro.ViewModels.OpenCase;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    ///     Registers dependencies for the main use case where an
    ///     examiner opens an existing case.
    /// </summary>
    internal class OpenCasesModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<CaseInfoFactory>().As<ICaseInfoFactory>().SingleInstance();

            builder.RegisterType<CaseSourceFactory>().As<ICaseSourceFactory>().SingleInstance();

            builder.RegisterType<RecentCasesManager>().As<IRecentCasesManager>().SingleInstance();

            // This one instance is both the recent-cases source provider and a message bus client,
            // so anything that resolves every IMessageBusClient gets this same object.
            builder.RegisterType<RecentCasesSourceProvider>().As<IRecentCasesSourceProvider>().As<IMessageBusClient>()
                .SingleInstance();

            // This view model is another IMessageBusClient, and its single instance is shared with
            // the IOpenCaseViewModel service.
            builder.RegisterType<OpenCaseViewModel>().As<IOpenCaseViewModel>().As<IMessageBusClient>().SingleInstance();
        }
    }
}
