/*
 * Checks ApplicationBootstrapperModule's start-up step registrations and runs the steps of a full
 * application container. The first test reads the registrations in the order they were made and
 * resolves the logger step to read its private tags logger. The second resolves every step that
 * can run inside a test process, runs the synchronous ones before the asynchronous ones, and then
 * checks which explorer became the default view.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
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
            // Registered under the key "tagsLogger" beside the plain logger above, so the step's
            // field can only hold tagsLogger if the step asks for the keyed service.
            builder.RegisterInstance(tagsLogger).Keyed<ILogger>("tagsLogger");

            using (var container = builder.Build())
            {
                // Autofac keeps each registration's position in the "__RegistrationOrder"
                // metadata. Sorting by it rebuilds the order in which the module registered the
                // steps, which is the order they start in.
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

                // Index 3 is LoggerBootstrapper in the list above. It is resolved through its own
                // registration so that its constructor parameters are injected as they would be in
                // the app.
                var loggerStep = (LoggerBootstrapper)container.ResolveComponent(steps[3], Enumerable.Empty<Parameter>());
                // The private field is read by reflection; if it is renamed, field is null and the
                // next line throws.
                var field = typeof(LoggerBootstrapper).GetField("_tagsLogger", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Same(tagsLogger, field.GetValue(loggerStep));
            }
        }

        [Fact]
        public async Task TheApplicationContainersStepsRunInTheirOrderAndTheArtifactExplorerBecomesTheDefaultView()
        {
            // Read, not run: these need WPF, LibVLC or App, end the process (UtilityBootstrapper) or move the test
            // process's working folder (DirectoryBootstrapper).
            var readOnly = new[]
            {
                typeof(SoftwareRenderingBootstrapper), typeof(VlcBootstrapper), typeof(ThemeBootstrapper), typeof(LoggerBootstrapper),
                typeof(DirectoryBootstrapper), typeof(KeyBindingBootstrapper), typeof(DataAnalyticsBootstrapper), typeof(UtilityBootstrapper),
                typeof(ShutDownBootstrapper),
            };
            using (var app = new ExplorerModulesTests.AppContainer())
            {
                var scope = app.Resolve<ILifetimeScope>();
                // Every IBootstrapper step runs before any IAsyncBootstrapper step, and within
                // each group steps follow registration order.
                foreach (var service in new[] { typeof(IBootstrapper), typeof(IAsyncBootstrapper) })
                    foreach (var registration in scope.ComponentRegistry.RegistrationsFor(new TypedService(service))
                                 .Where(r => !readOnly.Contains(r.Activator.LimitType)).OrderBy(r => (long)r.Metadata["__RegistrationOrder"]))
                    {
                        // Each step is resolved from the app scope, so its real dependencies are
                        // injected.
                        var step = scope.ResolveComponent(registration, Enumerable.Empty<Parameter>());
                        if (step is IBootstrapper sync)
                            sync.Bootstrap();
                        else
                            await ((IAsyncBootstrapper)step).BootstrapAsync();
                    }

                // No explorer is saved in the settings, so the artifact explorer is the one shown first.
                var explorers = app.Resolve<System.Collections.Generic.IEnumerable<Zaldaro.ViewModels.Explorers.IExplorerViewModel>>().ToList();
                // Six explorers are expected, and only the first is marked as the default view.
                Assert.Equal(new[] { true, false, false, false, false, false }, explorers.Select(e => e.LeftNavView.IsDefaultView));
                Assert.IsType<Zaldaro.ViewModels.Explorers.ArtifactExplorerViewModel>(explorers[0]);
            }
        }
    }
}
