/*
 * Checks the crash side of the application without running a dispatcher. FatalExceptionManager's
 * private GetUserMessageForException is called by reflection to see which message each exception
 * gets and when software rendering is forced. HandleFatalException is checked for cancelling work,
 * reporting, and setting that flag. ShutdownManager is built on an uninitialised object so
 * Initialize and ShutDown can run, and the log shows which cleanups run on a repeated shutdown.
 * The System.* namespaces above the test class hold methods named like rendering frames, so
 * exceptions thrown through them carry those frame names in their stack traces. Each test gets its
 * own settings store, recording telemetry and root cancellation source, and the test runner
 * disposes the store afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using Zaldaro.ApplicationSettings;
using Zaldaro.Artifacts.Api.Metadata;
using Zaldaro.Controls.ViewModels.MessageBox;
using Zaldaro.Controls.Wpf.Licensing;
using Zaldaro.Controls.Wpf.Licensing.Commands;
using Zaldaro.IEF.Examine.AppStartup;
using Zaldaro.IEF.Examine.Licensing;
using Zaldaro.IEF.Examine.Telemetry;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.Localization;
using Zaldaro.Logging;
using Zaldaro.Messaging;
using Zaldaro.Utilities.Disk;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.HitItems;
using Zaldaro.ViewModels.HitItems.Artifact;
using Zaldaro.ViewModels.HitItems.ChatThread;
using Zaldaro.ViewModels.HitItems.FileSystem;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry.Timing;
using Zaldaro.Threading.Tasks;

// Methods named like the WPF frames whose faults FatalExceptionManager recognises by stack trace.
namespace System.Windows.Media.Composition.DUCE
{
    /// <summary>
    /// NoInlining keeps SyncFlush as its own frame, so the fault's stack trace names
    /// Channel.SyncFlush.
    /// </summary>
    internal static class Channel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SyncFlush(Exception fault) => throw fault;
    }
}

namespace System.Windows.Interop
{
    /// <summary>
    /// Same as SyncFlush: the stack trace must show HwndTarget.UpdateWindowSettings.
    /// </summary>
    internal static class HwndTarget
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateWindowSettings(Exception fault) => throw fault;
    }
}

namespace Zaldaro.IEF.Examine.Tests
{
    /// <summary>
    /// The crash path of FatalExceptionManager without a dispatcher (Mono has no WPF): the dialog itself is read, not
    /// run. ShutdownManager's crash handlers need System.Windows.Application and are read, not run.
    /// </summary>
    public class ShutdownAndCrashTests : IDisposable
    {
        private readonly TemporarySettings _store = new TemporarySettings();
        private readonly RecordingTelemetry _telemetry = new RecordingTelemetry();
        /// <summary>
        /// The root cancellation source is handed to both managers; tests read its token to see
        /// whether work was cancelled.
        /// </summary>
        private readonly ICancellationTokenSource _root = new CancellationTokenSourceFactory().CreateCancellationTokenSource();
        /// <summary>
        /// Read through the store on each access, so assertions see what the managers wrote into
        /// it.
        /// </summary>
        private IApplicationSettings _settings => _store.Settings;

        public void Dispose() => _store.Dispose();

        /// <summary>
        /// Every call makes a new manager over the same telemetry, root source and settings.
        /// </summary>
        private FatalExceptionManager Create() =>
            new FatalExceptionManager(_telemetry, new TraceLogger("crash"), new FakeDialogService(), _root, _settings);

        /// <summary>
        /// Runs frame so the fault is really thrown and gets a stack trace through that frame.
        /// Returns null only if the frame does not throw.
        /// </summary>
        private static Exception Thrown(Action<Exception> frame, Exception fault)
        {
            try { frame(fault); }
            catch (Exception e) { return e; }
            return null;
        }

        private const string ProtectedMemory = "Attempted to read or write protected memory. This is often an indication that other memory is corrupt.";

        /// <summary>
        /// The expected text for rendering faults, with the product name filled in.
        /// </summary>
        private static string Rendering => string.Format(ZaldaroStrings.App_Crash_RenderingIssue, ExamineStrings.Global_Title_ProductName);
        /// <summary>
        /// The generic text with an empty detail, trimmed so the trailing space the empty slot
        /// leaves does not break equality.
        /// </summary>
        private static string Generic => string.Format(ExamineStrings.App_FatalCrash_Content, ExamineStrings.Global_Title_ProductName, "").TrimEnd();

        /// <summary>
        /// Columns: row name, exception, expected content, and whether ForceSoftwareRendering must
        /// end up true. The rows show that the type must match exactly, that a rendering fault
        /// needs the right type in the right frame's stack trace, and that the frame name in a
        /// message does not count.
        /// </summary>
        public static IEnumerable<object[]> Crashes()
        {
            // Both the exact type and this exact message are needed; row "other type, same
            // message" keeps the message with another type and gets the generic text.
            yield return new object[] { "access violation", new AccessViolationException(ProtectedMemory), string.Format(ZaldaroStrings.App_Crash_DellBackupAndRecovery, ExamineStrings.Global_Title_ProductName), false };
            yield return new object[] { "corrupt database", new SQLiteException(SQLiteErrorCode.Corrupt, null), string.Format(ZaldaroStrings.App_Crash_DatabaseCorrupted, ExamineStrings.Global_Title_ProductName), false };
            // A COMException or OutOfMemoryException through SyncFlush and a Win32Exception
            // through UpdateWindowSettings count as rendering faults and also force software
            // rendering.
            yield return new object[] { "COM fault in SyncFlush", Thrown(System.Windows.Media.Composition.DUCE.Channel.SyncFlush, new COMException()), Rendering, true };
            yield return new object[] { "out of memory in SyncFlush", Thrown(System.Windows.Media.Composition.DUCE.Channel.SyncFlush, new OutOfMemoryException()), Rendering, true };
            yield return new object[] { "Win32 fault in UpdateWindowSettings", Thrown(System.Windows.Interop.HwndTarget.UpdateWindowSettings, new Win32Exception()), Rendering, true };
            // The frame name is only in the message, and the stack trace runs through a lambda, so
            // the generic text is chosen.
            yield return new object[] { "COM fault elsewhere", Thrown(f => throw f, new COMException("System.Windows.Media.Composition.DUCE.Channel.SyncFlush")), Generic, false };
            // Win32Exception through SyncFlush gets the generic text, so each frame matches only
            // its own exception types.
            yield return new object[] { "Win32 fault in the other frame", Thrown(System.Windows.Media.Composition.DUCE.Channel.SyncFlush, new Win32Exception()), Generic, false };
            // Never thrown, so its stack trace is empty and nothing can match a frame.
            yield return new object[] { "never thrown, no stack trace", new COMException(), Generic, false };
            yield return new object[] { "other type, same message", new InvalidOperationException(ProtectedMemory), Generic, false };
            yield return new object[] { "no exception", null, Generic, false };
        }

        [Theory]
        [MemberData(nameof(Crashes))]
        public void CrashMessageIsChosenByExactTypeAndMarkerAndRenderingFaultsTurnOnSoftwareRendering(string name, Exception exception, string content, bool softwareRendering)
        {
            var manager = Create();
            // The method is private, so it is fetched by reflection with NonPublic | Instance.
            var getMessage = typeof(FatalExceptionManager).GetMethod("GetUserMessageForException", BindingFlags.NonPublic | BindingFlags.Instance);

            var message = (MessageBoxViewModel)getMessage.Invoke(manager, new object[] { exception });

            // Every row gets the same title; only the content differs.
            Assert.Equal(string.Format(ExamineStrings.App_FatalCrash_Title, ExamineStrings.Global_Title_ProductName), message.Title);
            Assert.Equal(content, message.Content);
            // Compared with == true so an unset value counts as false.
            Assert.Equal(softwareRendering, _settings.Get<bool?>(SettingsKey.ForceSoftwareRendering) == true);
        }

        [Fact]
        public void FatalExceptionCancelsWorkReportsItAsTerminatingAndTurnsOnSoftwareRendering()
        {
            var manager = Create();
            var exception = Thrown(System.Windows.Interop.HwndTarget.UpdateWindowSettings, new Win32Exception());
            var caseId = Guid.NewGuid();

            // The last step, the dialog, needs WPF's Dispatcher.Invoke(Action), which Mono lacks: it is read, not run.
            try { manager.HandleFatalException(exception, null, true, caseId); }
            catch (MissingMethodException) { }

            // The order of telemetry calls shows the exception is reported as terminating with the
            // case id before telemetry is finished, and SetCapture is not called.
            Assert.True(manager.IsCrashing);
            Assert.True(_root.Token.IsCancellationRequested);
            Assert.Equal(new object[] { exception, true, caseId, "finished" }, _telemetry.Calls);
            // Win32Exception thrown through UpdateWindowSettings is a rendering fault, so the flag
            // is stored as true.
            Assert.True(_settings.Get<bool>(SettingsKey.ForceSoftwareRendering));
        }

        [Fact]
        public void NormalExitRunsTheCleanupOnceClosesTheLicenceAndFinishesTelemetry()
        {
            var log = new List<string>();
            // Each card provider type gets its own recorder so the log can show the order the card
            // providers are disposed in.
            var cards = new object[] { new Recorder<IVirtualArtifactHitItem>("artifact cards", log), new Recorder<IChatThreadViewModel>("chat cards", log), new Recorder<IFileSystemHitItem>("file cards", log), new Recorder<IHitItem>("registry cards", log) };
            // GetUninitializedObject gives an instance without running the constructor; the
            // constructor is then run on it by reflection, so the fields it sets stay set when its
            // last step throws.
            var manager = (ShutdownManager)FormatterServices.GetUninitializedObject(typeof(ShutdownManager));
            // In the constructor's parameter order; the seventh slot is null.
            var arguments = new object[]
            {
                Create(), new Recorder<object>("temp files", log), new Recorder<object>("analytics client", log), new Recorder<object>("scan monitor", log),
                new Recorder<object>("restart manager", log), _telemetry, null, new ClosingLicence(log), _root, new Recorder<object>("time tracker", log),
                cards[0], cards[1], cards[2], cards[3],
            };
            // The constructor's last step hooks System.Windows.Application (absent on Mono): every field is set before it.
            Assert.Throws<TargetInvocationException>(() => typeof(ShutdownManager).GetConstructors()[0].Invoke(manager, arguments));

            // ShutDown is called twice to see which cleanups run again.
            manager.Initialize();
            manager.ShutDown();
            Assert.True(_root.Token.IsCancellationRequested);
            manager.ShutDown();

            // The first ShutDown disposes everything. The second repeats only licence closing, the
            // scan monitor, the analytics client and the restart manager, so the cards, time
            // tracker and temp files are cleaned up once.
            Assert.Equal(new[]
            {
                "licence closing", "scan monitor", "artifact cards", "chat cards", "file cards", "registry cards", "time tracker", "temp files",
                "analytics client", "restart manager",
                "licence closing", "scan monitor", "analytics client", "restart manager",
            }, log);
            // SetCapture(false) and FinishTelemetry appear once across both shutdowns.
            Assert.Equal(new object[] { false, "finished" }, _telemetry.Calls);
        }

        /// <summary>
        /// One class implements every interface ShutdownManager takes for disposable parts, so the
        /// same recorder fits any slot and logs its name when disposed.
        /// </summary>
        private class Recorder<T> : ISingleItemCardsProvider<T>, ITempFileManager, IScanGenerationMonitor, IExamineRestartManager, ITelemetryTimeTrackerManager
        {
            private readonly string _name;
            private readonly List<string> _log;
            public Recorder(string name, List<string> log) { _name = name; _log = log; }
            public void Dispose() => _log.Add(_name);
            public void SubscribeToEvents(IMessageBus messageBus) { }
            public void UnsubscribeFromEvents(IMessageBus messageBus) { }
        }

        /// <summary>
        /// Logs "licence closing" when HandleExamineClosing runs; the other members are inert.
        /// </summary>
        private class ClosingLicence : IExamineLicensingManager
        {
            private readonly List<string> _log;
            public ClosingLicence(List<string> log) => _log = log;
            public event EventHandler OnCorporateModeChanged;
            public event EventHandler OnAxiomOcrFeatureChanged;
            public IZaldaroLicenseManager ZaldaroLicenseManager => null;
            public ILaunchGatekeeperCommand LaunchGatekeeperCommand => null;
            public IShowLicensingDialogCommand ShowLicensingDialogCommand => null;
            public bool MainWindowVisible { get; set; }
            public Task HandleExamineClosing() { _log.Add("licence closing"); return Task.CompletedTask; }
            public void ShowNoSmsDialog() { }
            public Task<IReadOnlyCollection<LicenseMetadata>> OpenLicenseSources() => Task.FromResult<IReadOnlyCollection<LicenseMetadata>>(new LicenseMetadata[0]);
            public void ShowLicenseLoadedDialog() { }
        }

        private class RecordingTelemetry : ITelemetryCapture
        {
            public List<object> Calls { get; } = new List<object>();
            public void FinishTelemetry() => Calls.Add("finished");
            public void SetCapture(bool enabled) => Calls.Add(enabled);
            public void SetupArtifactGroupLookup(Func<Guid, IArtifactGroup> artifactGroupLookup) { }
            /// <summary>
            /// Arguments are kept as separate objects so the tests can compare the exception
            /// instance, the flag and the id exactly.
            /// </summary>
            public void ReportException(Exception e, bool isTerminating, Guid userId) => Calls.AddRange(new object[] { e, isTerminating, userId });
            public void UpdateLicensingMetadata(IReadOnlyCollection<LicenseMetadata> licenseMetadata) { }
            public void ReportOptInCustom(bool value) { }
        }
    }
}
