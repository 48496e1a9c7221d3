using Autofac;
using Zaldaro.Analysis.Data.FileType.Detectors;
using Zaldaro.Analysis.DataProviders.FileSystems;
using Zaldaro.Analysis.DataProviders.FileSystems.SourceSaving;
using Zaldaro.Manager.FileSystems;
using Zaldaro.Messaging;
using Zaldaro.ViewModels.Cards.LocateSourceControls;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Dependency injection module.
    /// </summary>
    internal class LocateSourceModule : Module
    {
        #region Methods

        /// <summary>
        ///  Add all services to the container
        /// </summary>
        /// <param name="builder">Autofac builder.</param>
        protected override void Load(ContainerBuilder builder)
        {
            //  Source Tree Provider
            builder.RegisterType<SourceTreeProvider>()
                   .As<ISourceTreeProvider>()
                   .As<IMessageBusClient>()
                   .SingleInstance();

            //  Source Set Expander
            builder.RegisterType<SourceSetExpander>()
                   .As<ISourceSetExpander>()
                   .SingleInstance();
            //  Locate Root Source Dialogue
            builder.RegisterType<RootSourceLocater>()
                   .As<IRootSourceLocater>()
                   .SingleInstance();

            //  Source Availability Checker
            builder.Register(ctx =>
            {
                // Dependencies are resolved up front because the context passed to a registration
                // delegate must not be used after the delegate returns. The async callback runs
                // later and would otherwise touch it.
                var sourceStreamProviderFactory = ctx.Resolve<ISourceStreamProviderFactory>();
                var sourceTreeProvider = ctx.Resolve<ISourceTreeProvider>();
                var rootSourceLocater = ctx.Resolve<IRootSourceLocater>();

                // The checker invokes this callback only when it needs a root source located. It
                // returns whatever the locater returns.
                return new SourceAvailabilityChecker(sourceStreamProviderFactory, sourceTreeProvider, async root =>
                {
                    return await rootSourceLocater.AskLocateRootSource(root);
                });
            })
            .As<ISourceAvailabilityChecker>()
            .SingleInstance();

            // ArchiveDetector for detect other file type based on signatures file content.
            builder.RegisterType<ArchiveDetector>()
                   .As<IArchiveDetector>()
                   .SingleInstance();
        }

        #endregion
    }
}
