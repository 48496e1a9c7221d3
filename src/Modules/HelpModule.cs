using Autofac;
using Zaldaro.Axiom.Services;
using Zaldaro.IEF.Examine.Services;
using Zaldaro.Io.Files;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.ViewModels.Help;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Registers the services and view models required by the help dialogs with the container.
    /// </summary>
    internal class HelpModule : Module
    {
        /// <summary>
        /// Adds registrations to the container.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<HelpDocumentationService>().AsSelf().SingleInstance();
            // Built with an explicit constructor call over four resolved services, each resolved
            // when this singleton is first requested.
            builder.Register( c =>
            {
                var fileManager = c.Resolve<IFileManager>();
                // The concrete help service registered AsSelf above is passed in here, while
                // consumers of IHelpDocumentationService receive the Examine-specific one.
                var helpDocumentationService = c.Resolve<HelpDocumentationService>();
                var licenseManager = c.Resolve<ILicenseManager>();
                var caseTracker = c.Resolve<Analysis.DataProviders.IPortableCaseTracker>();
                return new ExamineHelpDocumentationService( fileManager, helpDocumentationService, licenseManager, caseTracker );
            } ).As<IHelpDocumentationService>().SingleInstance();
            // A single help browser view model is shared, so any state it keeps persists across
            // every help dialog that resolves it.
            builder.RegisterType<HelpBrowserViewModel>().As<IHelpBrowserViewModel>().SingleInstance();
        }
    }
}
