using System.Linq;
using System.Reflection;
using Autofac;
using Autofac.Core;
using Xunit;
using Zaldaro.IEF.Examine.AppStartup.Bootstrappers;
using Zaldaro.IEF.Examine.Modules;
using Zaldaro.Logging;

namespace Zaldaro.IEF.Examine.Tests
{
    public partial class BootstrapperTests
    {
        [Fact]
        public void ModuleRegistersTheStepsInStartOrderWithOneLoggerStepThatGetsTheTagsLogger()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule(new ApplicationBootstrapperModule());
            var logger = new TraceLogger("main");
            var tagsLogger = new TraceLogger("tags");
            builder.RegisterInstance<ILogger>(logger);
            builder.RegisterInstance(tagsLogger).Keyed<ILogger>("tagsLogger");

            using (var container = builder.Build())
            {
                var steps = container.ComponentRegistry.RegistrationsFor(new TypedService(typeof(IBootstrapper)))
                    .OrderBy(r => (long)r.Metadata["__RegistrationOrder"]).ToList();
                Assert.Equal(new[]
                {
                    typeof(SoftwareRenderingBootstrapper), typeof(VlcBootstrapper), typeof(ThemeBootstrapper), typeof(LoggerBootstrapper),
                    typeof(DirectoryBootstrapper), typeof(DefaultViewBootstrapper), typeof(LicensingBootstrapper), typeof(TempDirectoryBootstrapper),
                    typeof(MachineIdentifierBootstrapper), typeof(WebBrowserLoaderWrapperBootstrapper), typeof(TelemetryBootstrapper),
                    typeof(CacheInvalidatorBootstrapper), typeof(FeatureBootstrapper), typeof(KeyBindingBootstrapper), typeof(DataAnalyticsBootstrapper),
                    typeof(RelationshipBootstrapper), typeof(JobsBootstrapper), typeof(EventBrokerBootstrapper), typeof(ConversationBootstrapper),
                    typeof(RegistryExplorerBootstrapper), typeof(FilterBootstrapper), typeof(ExplorerBootstrapper), typeof(MapBootsrapper),
                    typeof(FindSimilarBootstrapper), typeof(KeywordsBootstrapper), typeof(UtilityBootstrapper), typeof(ShutDownBootstrapper),
                }, steps.ConvertAll(r => r.Activator.LimitType));

                var loggerStep = (LoggerBootstrapper)container.ResolveComponent(steps[3], Enumerable.Empty<Parameter>());
                var field = typeof(LoggerBootstrapper).GetField("_tagsLogger", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Same(tagsLogger, field.GetValue(loggerStep));
            }
        }
    }
}
