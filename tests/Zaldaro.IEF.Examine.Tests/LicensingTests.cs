/*
 * Drives the licensing manager through EarlyScope and checks what the user sees. A start with no
 * licence source shows one message box and carries on unlicensed. An exception from opening
 * licence sources is reported to telemetry as terminating and then shown as a fatal dialog. The
 * no-SMS and licence-loaded dialogs stay hidden without a licence. The restart prompt waits for
 * application start. Closing releases floating licences only under the settings and running
 * processes each row gives. The fakes at the end replace the license manager factory and
 * telemetry, and QueuedContext holds posted UI work until the test runs it.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System;
using Xunit;
using Zaldaro.ApplicationSettings;
using Zaldaro.Controls.Wpf.Licensing;
using Zaldaro.Controls.Wpf.Utilities;
using Zaldaro.Features;
using Zaldaro.IEF.Examine.AppStartup;
using Zaldaro.IEF.Examine.Licensing;
using Zaldaro.IEF.Examine.Telemetry;
using Zaldaro.Licensing.FlexNet.Result;
using Zaldaro.Licensing.FlexNet.Settings;
using Zaldaro.Licensing.FlexNet.Usb;
using Zaldaro.Licensing.FlexNet;
using Zaldaro.Licensing.Interfaces.Proxy;
using Zaldaro.Licensing.Interfaces.Result;
using Zaldaro.Licensing.Interfaces.Settings;
using Zaldaro.Licensing.Interfaces.Usb;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.Localization;
using Zaldaro.Logging;
using Zaldaro.Messaging.Events;
using Zaldaro.Messaging;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.Settings;
using Zaldaro.ViewModels;
using IFeature = Zaldaro.Licensing.Interfaces.IFeature;

namespace Zaldaro.IEF.Examine.Tests
{
    public class LicensingTests
    {
        /// <summary>
        /// Message boxes land in scope.Dialogs.Shown with a Title and Content, while view-model
        /// dialogs land in scope.Dialogs.Dialogs; the test checks both lists and the shutdown
        /// count.
        /// </summary>
        [Fact]
        public async Task StartUpShowsOneMessageListingTheLicenceErrorsAndGoesOnUnlicensed()
        {
            using (var scope = new EarlyScope())
            {
                // Runs the synchronous phase before the asynchronous one, as a real start would;
                // the licensing check happens somewhere in these two calls.
                var bootstrapper = scope.Resolve<IApplicationBootstrapper>();
                bootstrapper.BootstrapAllSynchronous();
                await bootstrapper.BootstrapAllAsync();

                // Assert.Single fails if each licence error gets its own box, so the errors must
                // be combined into one message; here the only error is NoLicenseSourceFound.
                var shown = Assert.Single(scope.Dialogs.Shown);
                Assert.Equal(ExamineStrings.Global_Title_ProductName, shown.Title);
                Assert.Equal(LicensingErrorMessageProvider.Convert(LicensingError.NoLicenseSourceFound), shown.Content);
                // Together these show the start went on without a licence: no view-model dialog,
                // no shutdown, and the corporate feature flag stays off.
                Assert.Empty(scope.Dialogs.Dialogs);
                Assert.Equal(0, scope.Shutdowns);
                Assert.False(scope.Resolve<IFeatureManager>()[ExamineFeatureFlags.AXIOM_CORPORATE_FEATURE_FLAG].Enabled);
            }
        }

        /// <summary>
        /// Each row pairs the exception that OpenLicenseSources throws with the one whose message
        /// telemetry must report. For the two licensing-specific wrappers the expected message is
        /// the inner cause's, and a plain exception is reported as itself.
        /// </summary>
        public static IEnumerable<object[]> FailuresToOpen()
        {
            // The same cause instance is used in every row, so the expected telemetry text is
            // "terminating cause" in all three cases.
            var cause = new InvalidOperationException("cause");
            yield return new object[] { new TrustedStorageLocationException(cause), cause };
            yield return new object[] { new UsbLicenseException(cause), cause };
            yield return new object[] { cause, cause };
        }

        [Theory]
        [MemberData(nameof(FailuresToOpen))]
        public async Task AFailureToOpenTheLicenceSourcesIsReportedAsFatalAndShown(Exception thrown, Exception reported)
        {
            using (var scope = new EarlyScope())
            {
                // Telemetry calls are kept as strings in call order, so the assertion checks both
                // what was reported and that it came before FinishTelemetry.
                var telemetry = new RecordingTelemetry();
                // The manager is built by hand rather than resolved, so the factory that yields
                // FailingLicenseManager can be injected; every other dependency comes from the
                // scope.
                var manager = new ExamineLicensingManager(Zaldaro.Licensing.Features.AxiomFeatureList, new FailingLicenseManagerFactory(thrown),
                    scope.Resolve<IAppSettingsGlobalDataStoreFactory>(), scope.Resolve<IInteractionEventBroker>(), scope.Dialogs,
                    scope.Resolve<IEventHandlerRunner>(), telemetry, scope.Resolve<ILicenseSettings>(), scope.Resolve<IUsbDriveDetector>(),
                    scope.Resolve<ILogger>());

                // The thrown exception must not escape: the caller gets an empty metadata
                // collection.
                Assert.Empty(await manager.OpenLicenseSources());

                // Expected order: the exception is reported as terminating, then telemetry is
                // finished.
                Assert.Equal(new[] { "terminating " + reported.Message, "finished" }, telemetry.Calls);
                Assert.IsType<FatalLicensingErrorDialogViewModel>(Assert.Single(scope.Dialogs.Dialogs));
                Assert.Empty(scope.Dialogs.Shown);
            }
        }

        [Fact]
        public void WithoutALicenceNeitherTheNoSmsNorTheLicenceLoadedDialogIsShown()
        {
            // SetSynchronizationContext is per thread and the test runner reuses threads, so the
            // previous context is saved here and put back in finally.
            var context = SynchronizationContext.Current;
            var ui = new QueuedContext();
            SynchronizationContext.SetSynchronizationContext(ui);
            try
            {
                using (var scope = new EarlyScope())
                {
                    var manager = scope.Resolve<IExamineLicensingManager>();
                    // The main window is marked visible, so a hidden window cannot be the reason
                    // no dialog appears.
                    manager.MainWindowVisible = true;

                    manager.ShowNoSmsDialog();
                    manager.ShowLicenseLoadedDialog();
                    // RunAll runs everything posted to the UI context, so any dialog the two calls
                    // dispatched would already be recorded when the assertion runs.
                    ui.RunAll();

                    Assert.Empty(scope.Dialogs.Dialogs);
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        /// <summary>The UI thread: what the UI runner is given waits until RunAll.</summary>
        private sealed class QueuedContext : SynchronizationContext
        {
            /// <summary>
            /// Posted callbacks wait here in arrival order. Send is not overridden, so anything
            /// sent synchronously runs at once.
            /// </summary>
            private readonly List<Action> _posted = new List<Action>();
            public override void Post(SendOrPostCallback d, object state) => _posted.Add(() => d(state));
            /// <summary>
            /// Runs the queued callbacks in the order they were posted.
            /// </summary>
            public void RunAll() => _posted.ForEach(a => a());
        }

        [Fact]
        public void RestartIsAskedForWhenAListedSettingChangesAfterStartUpOnly()
        {
            using (var scope = new EarlyScope())
            {
                // The restart manager and the test share this bus, so settings events published
                // here reach the manager's handlers.
                var bus = scope.Resolve<IMessageBus>();
                using (var restart = new ExamineRestartManager(scope.Dialogs, scope.Resolve<IExamineLicensingManager>(), bus,
                           new ApplicationStateManager(), scope.Resolve<IDispatchHelper>()))
                {
                    restart.SubscribeToEvents(bus);
                    // Before the application-start event a Themes change does not prompt.
                    bus.Publish(this, new RestartableSettingChangedEventArgs { SettingKey = SettingsKey.Themes });
                    Assert.Empty(scope.Dialogs.Dialogs);

                    // The gated publish returns one answer per handler; the single true answer
                    // comes from the restart manager, and after it the application counts as
                    // started.
                    Assert.Equal(new[] { true }, bus.PublishGated<ApplicationStartSettingsEventArgs, bool>(this, new ApplicationStartSettingsEventArgs()));
                    // A Culture change gives no prompt even after start.
                    bus.Publish(this, new RestartableSettingChangedEventArgs { SettingKey = SettingsKey.Culture });
                    Assert.Empty(scope.Dialogs.Dialogs);

                    bus.Publish(this, new RestartableSettingChangedEventArgs { SettingKey = SettingsKey.Themes });
                    // A Themes change after start gives exactly one RestartRequiredViewModel, and
                    // its message is the theme-specific text.
                    var prompt = Assert.IsType<RestartRequiredViewModel>(Assert.Single(scope.Dialogs.Dialogs));
                    Assert.Equal(ExamineStrings.Settings_Text_RestartRequired_Theme, prompt.Message);
                }

                // Once the restart manager is disposed, a further settings change adds no second
                // dialog.
                bus.Publish(this, new RestartableSettingChangedEventArgs { SettingKey = SettingsKey.UseSoftwareRendering });
                Assert.Single(scope.Dialogs.Dialogs);
            }
        }

        /// <summary>
        /// Columns: the CLS auto-release setting, the LLS setting, the names of the processes to
        /// start, and the release requests expected in order. Releases happen only in rows where
        /// exactly one process with the first name runs and no other listed process does. Zero, two
        /// of the same name, or one of another name each give none, whatever the settings.
        /// </summary>
        public static IEnumerable<object[]> Closings()
        {
            yield return new object[] { false, false, new[] { "AXIOMExamine" }, new string[0] };
            yield return new object[] { true, false, new[] { "AXIOMExamine" }, new[] { "CLS" } };
            yield return new object[] { true, true, new[] { "AXIOMExamine" }, new[] { "CLS", "LLS" } };
            yield return new object[] { true, true, new string[0], new string[0] };
            yield return new object[] { true, true, new[] { "AXIOMExamine", "AXIOMExamine" }, new string[0] };
            yield return new object[] { true, true, new[] { "AXIOMExamine", "AXIOMProcess" }, new string[0] };
        }

        [Theory]
        [MemberData(nameof(Closings))]
        public async Task ClosingReleasesFloatingLicencesOnlyWhenAskedToAndThisIsTheOnlyUser(bool cls, bool lls, string[] running, string[] released)
        {
            // A fresh GUID in the folder name keeps concurrent runs from sharing executables.
            var folder = Path.Combine(Path.GetTempPath(), "examine-processes-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var processes = new List<Process>();
            try
            {
                // The process name comes from the executable's file name, so copying sleep under
                // each listed name makes the manager find a process with that name. A repeated
                // name reuses the file already copied.
                foreach (var name in running)
                {
                    var exe = Path.Combine(folder, name);
                    if (!File.Exists(exe))
                    {
                        File.Copy("/bin/sleep", exe);
                        Process.Start("chmod", "+x \"" + exe + "\"").WaitForExit();
                    }
                    // Sleeps 60 seconds, long enough to outlive the closing call; finally kills it
                    // earlier.
                    processes.Add(Process.Start(new ProcessStartInfo(exe, "60") { UseShellExecute = false }));
                }

                using (var scope = new EarlyScope())
                {
                    // The cast lets the test set the two auto-release flags directly on the
                    // resolved settings object.
                    var settings = (LicenseSettings)scope.Resolve<ILicenseSettings>();
                    settings.AutoReleaseClsLicenses = cls;
                    settings.AutoReleaseLlsLicenses = lls;
                    var manager = scope.Resolve<IExamineLicensingManager>();

                    await manager.HandleExamineClosing();

                    // IsExiting is set in every row, including those that release nothing.
                    Assert.True(manager.ZaldaroLicenseManager.LicenseManager.IsExiting);
                    // ReleaseRequests keeps order, so the third row also checks that CLS is
                    // released before LLS.
                    Assert.Equal(released, ((ZaldaroLicenseManager)manager.ZaldaroLicenseManager).ReleaseRequests);
                }
            }
            finally
            {
                // The processes are killed and waited for before the folder is deleted, since
                // their executables are inside it.
                foreach (var process in processes)
                {
                    process.Kill();
                    process.WaitForExit();
                }
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Ignores every argument and hands back a manager that fails only when its sources are
        /// opened.
        /// </summary>
        private sealed class FailingLicenseManagerFactory : IZaldaroLicenseManagerFactory
        {
            private readonly Exception _thrown;
            public FailingLicenseManagerFactory(Exception thrown) => _thrown = thrown;

            public IZaldaroLicenseManager Create(IFeature[] features, string trustedStorageLocation, ILicenseSettings licenseSettings,
                ILogger logger, IProxyCredentialsProvider proxyCredentialsProvider) => new FailingLicenseManager(_thrown);
        }

        private sealed class FailingLicenseManager : IZaldaroLicenseManager
        {
            private readonly Exception _thrown;
            public FailingLicenseManager(Exception thrown) => _thrown = thrown;

            public event EventHandler ZaldaroLicensedFeaturesChanged;
            public ILicenseManager LicenseManager { get; } = new LicenseManager();
            public ICommand ShowLicenseDialogCommand { get; set; }
            /// <summary>
            /// The throw happens inside an expression-bodied method that is not async, so it comes
            /// out at the call itself rather than as a faulted task; the manager under test has to
            /// catch it there.
            /// </summary>
            public Task<Result<IReadOnlyCollection<LicenseMetadata>, IReadOnlyCollection<LicensingError>>> OpenLicenseSources() => throw _thrown;
            public IEnumerable<IFeature> GetAllFeatures() => new IFeature[0];
            public bool IsSmsFeatureValidOnDate(DateTime date) => false;
            public bool ShowLicenseLoadedDialog() => false;
            public bool IsExistingLicenseValid() => false;
            public bool HasValidEmailExplorerFeature() => false;
            public Task TryReleaseClsLicense() => Task.CompletedTask;
            public Task TryReleaseLlsLicense(bool shouldLingerForPendingJobs) => Task.CompletedTask;
        }

        private sealed class RecordingTelemetry : ITelemetryCapture
        {
            public List<string> Calls { get; } = new List<string>();
            public void FinishTelemetry() => Calls.Add("finished");
            public void SetCapture(bool enabled) { }
            public void SetupArtifactGroupLookup(Func<Guid, Zaldaro.Artifacts.Api.Metadata.IArtifactGroup> artifactGroupLookup) { }
            /// <summary>
            /// The "terminating " prefix makes the terminating flag part of the recorded text.
            /// </summary>
            public void ReportException(Exception e, bool isTerminating, Guid userId) => Calls.Add((isTerminating ? "terminating " : "") + e.Message);
            public void UpdateLicensingMetadata(IReadOnlyCollection<LicenseMetadata> licenseMetadata) { }
            public void ReportOptInCustom(bool value) { }
        }
    }
}
