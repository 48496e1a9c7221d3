/*
 * Registers with Autofac the cloud account, platform, icon and cloud licensing services, each as
 * one shared instance. Three registrations differ in which feature object fills a constructor
 * parameter typed as an IFeature, and the add-account command is published as a keyed ICommand.
 */
using Autofac;
using Zaldaro.Axiom.Common.CloudInsights;
using Zaldaro.Axiom.Common.CloudInsights.Icons;
using Zaldaro.Cloud.Licensing;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Dashboard;
using Zaldaro.ViewModels.Dashboard.CaseDashboardItems.CloudInsights;
using System.Windows.Input;

namespace Zaldaro.IEF.Examine.Modules
{
    internal class CloudModule : Module
    {
        public const string AddNewCloudAccountCommandKey = "AddNewCloudAccountCommandKey";

        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<ArtifactsIconProvider>().As<IIconProvider>().SingleInstance();
            builder.RegisterType<CloudPlatformInfoProvider>().As<ICloudPlatformInfoProvider>().SingleInstance();
            builder.RegisterType<CloudAccountAcquirer>().As<ICloudAccountAcquirer>().SingleInstance();
            builder.RegisterType<CloudLicenseFeatureDictionary>().As<ICloudLicenseFeatureDictionary>().SingleInstance();
            builder.RegisterType<CloudLicenseFeaturesProvider>().As<ICloudLicenseFeaturesProvider>().SingleInstance();

            // The match is on the exact type Zaldaro.Licensing.Interfaces.IFeature, a different
            // interface from the Zaldaro.Features.IFeature used below, and the value is the fixed
            // AxiomCloudEssentials feature rather than a container lookup.
            builder.RegisterType<CloudLicenseFeatureManager>()
                   .As<ICloudLicenseFeatureManager>()
                   .WithParameter(
                       (pi, _) => pi.ParameterType == typeof(Zaldaro.Licensing.Interfaces.IFeature),
                       (_, ctx) => Zaldaro.Licensing.Features.AxiomCloudEssentials)
                   .SingleInstance();

            // Receives the feature keyed as StandaloneExamineFeature; resolution fails if nothing
            // is registered under that key.
            builder.RegisterType<CloudAccountFactory>()
                   .As<ICloudAccountFactory>()
                   .WithParameter(
                       (pi, _) => pi.ParameterType == typeof(Zaldaro.Features.IFeature),
                       (_, ctx) => ctx.ResolveKeyed<Zaldaro.Features.IFeature>("StandaloneExamineFeature"))
                   .SingleInstance();

            builder.RegisterType<AccountAvailabilityInfoFactory>().As<IAccountAvailabilityInfoFactory>().SingleInstance();
            builder.RegisterType<CloudAccountsProvider>().As<ICloudAccountsProvider>().SingleInstance();

            // Registered only under AddNewCloudAccountCommandKey, so consumers must call
            // ResolveKeyed with that constant; it takes the feature keyed as ExamineFullFeature.
            builder.RegisterType<AddNewCloudAccountCommand>()
                   .Keyed<ICommand>(AddNewCloudAccountCommandKey)
                   .WithParameter(
                       (pi, _) => pi.ParameterType == typeof(Zaldaro.Features.IFeature),
                       (_, ctx) => ctx.ResolveKeyed<Zaldaro.Features.IFeature>("ExamineFullFeature"))
                   .SingleInstance();
        }
    }
}
