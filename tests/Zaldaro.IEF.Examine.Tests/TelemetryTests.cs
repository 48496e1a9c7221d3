/*
 * Exercises telemetry through EarlyScope and, where needed, an application container built over it
 * as BuildApplicationScope does. Messages published on the bus, or calls on TelemetryCapture, end
 * up as activities, exceptions and tracking state in the RecordingAnalyticsManager that Ga4
 * resolves by key. Reports reach that manager asynchronously, so most tests poll with WaitFor
 * before asserting. Capture resolves TelemetryCapture and subscribes it to the bus; the tests call
 * it before publishing. The fakes at the end give a case context with a case type and a case
 * database whose scan count the test changes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Xunit;
using Zaldaro.Analysis.DataProviders.CaseGenerationStatus;
using Zaldaro.Analysis.DataProviders.Artifacts.ArtifactEventArgs;
using Zaldaro.Analysis.DataProviders.Cases;
using Zaldaro.Analysis.DataProviders.Exporting;
using Zaldaro.Analysis.DataProviders.PostProcessing.EventArgs;
using Zaldaro.Analytics;
using Zaldaro.Analytics.Activities;
using Zaldaro.ApplicationSettings;
using Zaldaro.Artifacts.Filter.Api;
using Zaldaro.Axiom.Common.Features;
using Zaldaro.Axiom.Filter.Api;
using Zaldaro.Axiom.Model.Case.Api.Filtering;
using Zaldaro.Axiom.Model.Case.Api.Scan;
using Zaldaro.Controls.Wpf.ProgressReport;
using Zaldaro.IEF.Examine.AppStartup.Bootstrappers;
using Zaldaro.IEF.Examine.Goose;
using Zaldaro.IEF.Examine.Licensing;
using Zaldaro.IEF.Examine.Modules;
using Zaldaro.IEF.Examine.Modules.EarlyModules;
using Zaldaro.IEF.Examine.Telemetry;
using Zaldaro.IEF.Examine.Telemetry.MachineStats;
using Zaldaro.Jobs;
using Zaldaro.Jobs.PostProcessing.Keywords;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.Manager;
using Zaldaro.Messaging;
using Zaldaro.Messaging.Events;
using Zaldaro.Threading.Tasks;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry;
using Zaldaro.Views.Wpf.Common;

namespace Zaldaro.IEF.Examine.Tests
{
    /// <summary>
    /// Telemetry through the early container (EarlyScope) and TelemetryModule as AppLoader joins them; the
    /// analytics stand-ins keep what they are given. Reports go through the UI runner, so tests wait for them.
    /// </summary>
    public class TelemetryTests
    {
        /// <summary>
        /// The cast works because the early container registers a RecordingAnalyticsManager under
        /// this key; the tests read Activities, Exceptions, IsTracking and FinishCount from it.
        /// </summary>
        private static RecordingAnalyticsManager Ga4(EarlyScope scope) =>
            (RecordingAnalyticsManager)scope.Container.ResolveKeyed<IProductAwareAnalyticsManager>(EarlyTelemetryModule.EXAMINE_GA4_MANAGER_KEY);

        /// <summary>
        /// Subscribes the resolved capture to the scope's bus so the events the tests publish reach
        /// it.
        /// </summary>
        private static TelemetryCapture Capture(EarlyScope scope)
        {
            var capture = scope.Resolve<TelemetryCapture>();
            capture.SubscribeToEvents(scope.Resolve<IMessageBus>());
            return capture;
        }

        /// <summary>
        /// Polls every 10 ms for up to 5000 ms, then checks once more, so a condition met late
        /// still passes and a timeout fails with an assertion.
        /// </summary>
        internal static void WaitFor(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 5000)
                Thread.Sleep(10);
            Assert.True(done());
        }

        /// <summary>
        /// Single fails if the action was recorded zero times or more than once, so each lookup
        /// also checks there is no duplicate report.
        /// </summary>
        private static IActivity Activity(RecordingAnalyticsManager manager, string action) =>
            manager.Activities.Select(a => a.Item1).Single(a => a.Action == action);

        /// <summary>
        /// Item2 holds the activity's statistics, indexed by name.
        /// </summary>
        private static object Statistic(RecordingAnalyticsManager manager, string action, string key) =>
            manager.Activities.Single(a => a.Item1.Action == action).Item2[key];

        [Fact]
        public void WithNoStoredChoiceTheOptInDialogIsAskedForAndTheChoiceStartsAndStopsCapture()
        {
            using (var scope = new EarlyScope())
            {
                Capture(scope);
                var bus = scope.Resolve<IMessageBus>();

                // With no stored choice the single gated answer is false and the opt-in dialog is
                // queued.
                Assert.Equal(new[] { false }, bus.PublishGated<ApplicationStartSettingsEventArgs, bool>(this, new ApplicationStartSettingsEventArgs()));
                var dialog = Assert.IsType<TelemetryOptInDialogViewModel>(Assert.Single(scope.Dialogs.Dialogs));

                // Choosing opt-in starts tracking, and a later settings event with Enabled false
                // stops it; both arrive asynchronously, hence WaitFor.
                dialog.Choose(true);
                WaitFor(() => Ga4(scope).IsTracking);

                bus.Publish(this, new TelemetrySettingsEventArgs { Enabled = false });
                WaitFor(() => !Ga4(scope).IsTracking);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AStoredChoiceStartsOrStopsCaptureWithoutADialog(bool stored)
        {
            using (var scope = new EarlyScope())
            {
                // Both setting keys get the same value, so the capture reads the same choice
                // whichever key it uses.
                scope.Resolve<IApplicationSettings>().Set<bool?>(SettingsKey.EXPLORE__ENABLE_TELEMETRY, stored);
                scope.Resolve<IApplicationSettings>().Set<bool?>(SettingsKey.Telemetry, stored);
                Capture(scope);
                // Just resolving and subscribing applies the stored choice, without any start
                // event.
                Assert.Equal(stored, Ga4(scope).IsTracking);

                // The opposite of the stored choice: the application-start handler applies the choice again.
                if (stored) Ga4(scope).StopTracking(); else Ga4(scope).StartTracking();
                // The application-start handler answers true when a choice is stored, shows no
                // dialog, and puts tracking back to the stored value.
                var answers = scope.Resolve<IMessageBus>().PublishGated<ApplicationStartSettingsEventArgs, bool>(this, new ApplicationStartSettingsEventArgs());

                Assert.Equal(new[] { true }, answers);
                Assert.Empty(scope.Dialogs.Dialogs);
                Assert.Equal(stored, Ga4(scope).IsTracking);
            }
        }

        [Fact]
        public void OptingInReportsItAndKeepsCaptureOnWhenTheSettingSaysOff()
        {
            using (var scope = new EarlyScope())
            {
                var capture = Capture(scope);

                capture.ReportOptInCustom(true);
                // After an opt-in, SetCapture(false) leaves tracking on.
                capture.SetCapture(false);

                Assert.True(Ga4(scope).IsTracking);
                var optIn = Activity(Ga4(scope), "Opt In Custom");
                Assert.Equal("TelemetryServiceCustom", optIn.Category);
                Assert.Equal("Examine Release", optIn.Label);
            }
        }

        [Fact]
        public void PublishedEventsReachTheAnalyticsManagersAsActivitiesAndDimensions()
        {
            using (var scope = new EarlyScope())
            {
                Capture(scope).SetCapture(true);
                var bus = scope.Resolve<IMessageBus>();
                var ga4 = Ga4(scope);

                // A case type of "0" is reported as "Unset" in the CaseType statistic of the
                // filter-bar activity below.
                bus.Publish(this, new CaseOpenedEventArgs { CaseContext = new CaseContext("0") });
                bus.Publish(this, new ViewChangedTelemetryEventArgs { PreviousViewName = "Artifacts", ViewName = "Timeline" });
                bus.Publish(this, new FilterBarFilterUsedTelemetryEventArgs { FilterName = "Tags" });
                bus.Publish(this, new ExportFinishedEventArgs
                {
                    ExportType = "PDF", ExportStatus = ProgressStatus.Completed, ExportSelectionType = "Selected",
                    ExportDuration = TimeSpan.FromSeconds(90), HitCount = 12
                });
                bus.Publish(this, new JobStatusReportEventArgs
                {
                    JobId = new JobId { JobTypeKey = new OcrJobKey() },
                    JobStatus = new JobStatusReport { JobActionStatus = new JobActionStatus { HasEnded = true }, Duration = TimeSpan.FromSeconds(90.5), PercentComplete = 100 }
                });
                // Five events give four activities: opening the case adds none, and each of the
                // other four adds one.
                WaitFor(() => ga4.Activities.Count == 4);

                Assert.Equal("Artifacts -> Timeline", Activity(ga4, "Data View Changed").Label);
                // The category starts with "IsNotPortableCase, " and then the area, "Filters"
                // here.
                Assert.Equal("IsNotPortableCase, Filters", Activity(ga4, "Applied FilterBar Filter").Category);
                Assert.Equal("Tags", Activity(ga4, "Applied FilterBar Filter").Label);
                Assert.Equal("Unset", Statistic(ga4, "Applied FilterBar Filter", "CaseType"));
                Assert.Equal("Export to PDF", Activity(ga4, "Export successful").Label);
                // The 90-second export is reported as a whole number of seconds (a long), while
                // the job duration below keeps the fraction: 90.5.
                Assert.Equal(90L, Statistic(ga4, "Export successful", "ExportDuration"));
                Assert.Equal("Selected", Statistic(ga4, "Export successful", "ExportSource"));
                // The activity's action is the job key's type name, and its label gives the
                // percent complete when the job ended.
                Assert.Equal("Job ended at 100% complete", Activity(ga4, nameof(OcrJobKey)).Label);
                Assert.Equal(90.5, Statistic(ga4, nameof(OcrJobKey), "BackgroundJobDuration"));
            }
        }

        [Fact]
        public void AJobStillRunningIsNotReported()
        {
            using (var scope = new EarlyScope())
            {
                Capture(scope).SetCapture(true);
                var bus = scope.Resolve<IMessageBus>();

                // HasEnded is false, so this report must produce no activity.
                bus.Publish(this, new JobStatusReportEventArgs
                {
                    JobId = new JobId { JobTypeKey = new OcrJobKey() },
                    JobStatus = new JobStatusReport { JobActionStatus = new JobActionStatus { HasEnded = false }, Duration = TimeSpan.FromSeconds(3), PercentComplete = 40 }
                });
                // The refresh event gives a later report to wait for, so the check that the job
                // produced nothing runs after telemetry has handled something.
                bus.Publish(this, new CaseRefreshButtonPressedTelemetryEventArgs());
                WaitFor(() => Ga4(scope).Activities.Count == 1);

                Assert.Equal("Case Refresh Button", Ga4(scope).Activities.Single().Item1.Action);
            }
        }

        [Fact]
        public void ConvertersTurnNestedFiltersIntoText()
        {
            using (var scope = new EarlyScope())
            {
                Capture(scope).SetCapture(true);
                // An AND of a date filter and an OR that holds one time filter; the expected label
                // shows the nesting in brackets joined by AND.
                var or = new AggregateOrFilter();
                or.Filters.Add(new TimeFilter { MinimumHour = 8, MinimumMinute = 5, MaximumHour = 17, MaximumMinute = 30, MaximumSecond = 9 });
                var and = new AggregateAndFilter();
                and.Filters.Add(new DateFilter { MinimumYear = 2020, MinimumMonth = 1, MinimumDay = 5, MaximumYear = 2021, MaximumMonth = 12, MaximumDay = 31 });
                and.Filters.Add(or);

                scope.Resolve<IMessageBus>().Publish(this, new ArtifactHitFilterTelemetryEventArgs { HitDataContext = new HitDataContext { Filter = and }, HitCount = 3 });
                WaitFor(() => Ga4(scope).Activities.Count == 1);

                var nl = Environment.NewLine;
                // Dates come out as yyyy/MM/dd and times as HH:mm:ss, unset parts as zero: hour 8,
                // minute 5 and no second give 08:05:00. Each group ends with a newline.
                Assert.Equal(
                    "Filter by  (Date between 2020/01/05 and 2021/12/31)" + nl + " AND  ( (Time between 08:05:00 and 17:30:09)" + nl + ")" + nl,
                    Activity(Ga4(scope), "Artifact Filter").Label);
            }
        }

        [Fact]
        public void AnEmptyFilterIsReportedAsFiltersCleared()
        {
            using (var scope = new EarlyScope())
            {
                Capture(scope).SetCapture(true);

                // An AND filter with no children is reported as "Filters cleared", not as an empty
                // filter text.
                scope.Resolve<IMessageBus>().Publish(this, new ArtifactHitFilterTelemetryEventArgs { HitDataContext = new HitDataContext { Filter = new AggregateAndFilter() } });
                WaitFor(() => Ga4(scope).Activities.Count == 1);

                Assert.Equal("Filters cleared", Activity(Ga4(scope), "Artifact Filter").Label);
            }
        }

        [Fact]
        public void BootstrapSendsTheMachineStatsOnceAndGivesTheProductModeWhenAStepFails()
        {
            using (var scope = new EarlyScope())
            using (var app = BuildApplicationScope(scope))
            {
                // The capture comes from the early scope, while the two other keyed managers and
                // the machine stats come from the application container.
                var capture = Capture(scope);
                capture.SetCapture(true);
                var gainsight = app.ResolveKeyed<IProductAwareAnalyticsManager>(EarlyTelemetryModule.EXAMINE_GAINSIGHT_MANAGER_KEY);
                var insights = app.ResolveKeyed<IProductAwareAnalyticsManager>(EarlyTelemetryModule.EXAMINE_APPLICATION_INSIGHTS_MANAGER_KEY);
                // No artifact group map: the first step fails, is reported, and the others still run.
                var bootstrapper = new TelemetryBootstrapper(capture, scope.Resolve<IMessageBus>(), null, gainsight, insights,
                    scope.Resolve<IAxiomModeProvider>(), app.Resolve<IMachineStatsTelemetry>(), scope.Resolve<IExamineLicensingManager>());

                // The artifact group map passed in is null, so the first step throws a
                // NullReferenceException; the test expects exactly one reported exception and the
                // later steps still running.
                bootstrapper.Bootstrap();

                var ga4 = Ga4(scope);
                WaitFor(() => ga4.Activities.Count == 7);
                // The seven machine-stat activities arrive in this order, all under the Machine
                // category.
                Assert.Equal(new[] { "RAM", "Manufacturer", "Model", "Processor", "Number of Processors", "Video Cards", "OS" },
                    ga4.Activities.Select(a => a.Item1.Action));
                Assert.All(ga4.Activities, a => Assert.Equal("IsNotPortableCase, Machine", a.Item1.Category));
                // The RAM label is "Ram: " and a positive whole number with no leading zero.
                Assert.Matches(@"^Ram: [1-9]\d*$", Activity(ga4, "RAM").Label);
                Assert.Equal(Environment.ProcessorCount.ToString(), Activity(ga4, "Number of Processors").Label);
                // Both other managers get the mode the mode provider reports, as text.
                var mode = scope.Resolve<IAxiomModeProvider>().GetAxiomMode().ToString();
                Assert.Equal(mode, gainsight.ProductMode);
                Assert.Equal(mode, insights.ProductMode);
                Assert.IsType<NullReferenceException>(Assert.Single(ga4.Exceptions).Item1);
                // Bootstrapping does not report an opt-in.
                Assert.DoesNotContain(ga4.Activities, a => a.Item1.Category == "TelemetryServiceCustom");
            }
        }

        /// <summary>
        /// Row one is terminating with a user id and expects one flush. Row two is neither and
        /// expects none, with Id null.
        /// </summary>
        [Theory]
        [InlineData(true, true, 1)]
        [InlineData(false, false, 0)]
        public void ACrashReportCarriesTheLicenceCohortAndATerminatingOneFlushes(bool terminating, bool withUser, int finished)
        {
            using (var scope = new EarlyScope())
            {
                var capture = Capture(scope);
                capture.SetCapture(true);
                // An SMS start date of 1 March 2024 becomes the cohort "03-2024", month then year.
                capture.UpdateLicensingMetadata(new[] { new LicenseMetadata { SmsStartDate = new DateTime(2024, 3, 1), TestGroup = "B", Status = "Active" } });
                var user = withUser ? Guid.NewGuid() : Guid.Empty;
                var crash = new InvalidOperationException("crash");

                scope.Resolve<IMessageBus>().Publish(this, new ReportExceptionEventArgs { Ex = crash, IsTerminating = terminating, UserId = user });

                // The exception report is checked without WaitFor, right after publishing.
                var report = Assert.Single(Ga4(scope).Exceptions);
                Assert.Same(crash, report.Item1);
                Assert.Equal(terminating, report.Item2);
                Assert.Equal("03-2024", report.Item3["LicenseCohort"]);
                Assert.Equal(withUser ? (object)user : null, report.Item3["Id"]);
                Assert.Equal(finished, Ga4(scope).FinishCount);
            }
        }

        [Fact]
        public void TheScanMonitorTellsOfANewlyStartedScanOnly()
        {
            using (var scope = new EarlyScope())
            {
                var bus = scope.Resolve<IMessageBus>();
                // The fake case starts with two scans; the count is changed between ticks.
                var querier = new ScanCountingQuerier { Scans = 2 };
                var started = 0;
                bus.Subscribe<NewScanStartedEventArgs>((s, e, c, t) => started++);
                // The timer callback is private, so it is fetched by reflection and called
                // directly with a null state instead of waiting for a timer.
                var tick = typeof(ScanGenerationMonitor).GetMethod("ScanGenerationMonitorTick", BindingFlags.NonPublic | BindingFlags.Instance);

                using (var monitor = new ScanGenerationMonitor(querier, bus))
                {
                    // This event starts monitoring. Then a tick at two scans, a tick at three, and
                    // a second tick at three give exactly one NewScanStarted event.
                    bus.Publish(this, new KPPUserScanCreatedEventArgs());
                    tick.Invoke(monitor, new object[] { null });
                    querier.Scans = 3;
                    tick.Invoke(monitor, new object[] { null });
                    tick.Invoke(monitor, new object[] { null });
                }

                Assert.Equal(1, started);
            }
        }

        [Fact]
        public void AScanCreatedWithNoCaseOpenStartsNoMonitoringAndItsFailedQueryReachesTelemetry()
        {
            using (var app = new ExplorerModulesTests.AppContainer())
            {
                // Uses the full application container, where no case is open when the scan-created
                // event arrives.
                app.Resolve<ITelemetryCapture>().SetCapture(true);
                var ga4 = Ga4(app.Early);
                var monitor = (ScanGenerationMonitor)app.Resolve<IScanGenerationMonitor>();

                app.Resolve<IMessageBus>().Publish(this, new KPPUserScanCreatedEventArgs());

                // The failed case query reaches telemetry as a non-terminating
                // InvalidOperationException.
                WaitFor(() => ga4.Exceptions.Count == 1);
                Assert.IsType<InvalidOperationException>(ga4.Exceptions[0].Item1);
                Assert.False(ga4.Exceptions[0].Item2);
                // The private timer field is still null, so no monitoring was started.
                Assert.Null(typeof(ScanGenerationMonitor).GetField("_scanGenerationMonitorTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(monitor));
            }
        }

        [Fact]
        public void TheApplicationContainerSharesTheEarlyTelemetryAndTheGooseOptionsAreTheConfiguredOnes()
        {
            using (var scope = new EarlyScope())
            using (var app = BuildApplicationScope(scope))
            {
                // The application container hands out the same TelemetryCapture and keyed
                // analytics manager instances as the early container, not copies of its own.
                Assert.Same(scope.Resolve<TelemetryCapture>(), app.Resolve<ITelemetryCapture>());
                Assert.Same(scope.Container.ResolveKeyed<IProductAwareAnalyticsManager>(EarlyTelemetryModule.REY_GA4_MANAGER_KEY),
                    app.ResolveKeyed<IProductAwareAnalyticsManager>(EarlyTelemetryModule.REY_GA4_MANAGER_KEY));

                var options = scope.Resolve<GooseTelemetryOptions>();
                // The options resolved from the early scope have telemetry on and a non-empty
                // session id.
                Assert.True(options.TelemetryEnabled);
                Assert.Equal("G-XXXXXXXXXX", options.MeasurementId);
                Assert.NotEmpty(options.SessionId);
            }
        }

        /// <summary>The application container's telemetry as AppLoader joins it: MessageModule (or, while it is
        /// not in the build, the bus it hands on) and TelemetryModule over the early container.</summary>
        private static IContainer BuildApplicationScope(EarlyScope scope)
        {
            // Joins the bus and TelemetryModule over the early container, returning a container
            // the test disposes.
            var builder = new ContainerBuilder();
            // Found by name through reflection; when the type exists it is built with the early
            // container, otherwise the early bus itself is registered.
            var messageModule = typeof(TelemetryModule).Assembly.GetType("Zaldaro.IEF.Examine.Modules.MessageModule");
            if (messageModule != null)
                builder.RegisterModule((Autofac.Core.IModule)Activator.CreateInstance(messageModule, scope.Container));
            else
                builder.Register(_ => scope.Resolve<IMessageBus>()).As<IMessageBus>();
            builder.RegisterModule(new TelemetryModule(scope.Container));
            return builder.Build();
        }

        /// <summary>
        /// Only its type name matters: it becomes the job activity's action.
        /// </summary>
        private sealed class OcrJobKey
        {
        }

        private sealed class CaseContext : ICaseContext
        {
            /// <summary>
            /// Gives the case a single CaseType attribute with the value passed in.
            /// </summary>
            public CaseContext(string caseType) =>
                CaseInfoAttributes = new[] { new CaseInfoAttribute { Name = "CaseType", Value = caseType } };

            public CaseInfo CaseInfo { get; } = new CaseInfo();
            public IEnumerable<CaseInfoAttribute> CaseInfoAttributes { get; }
        }

        /// <summary>Stands in for the case database: the open case has Scans scans.</summary>
        private sealed class ScanCountingQuerier : ICaseQuerier, ICaseManager, IScanManager
        {
            public int Scans { get; set; }
            public ICaseContext CaseContext { get; } = new CaseContext("0");
            public IScanManager Scan => this;

            /// <summary>
            /// Runs the query at once against this object with a null token and wraps the value in
            /// a completed result.
            /// </summary>
            public Task<IContextResult<T>> TryQuery<T>(Func<ICaseManager, ICancellationToken, T> query) =>
                Task.FromResult<IContextResult<T>>(new Result<T>(query(this, null)));

            /// <summary>
            /// Only the count matters to the monitor, so each scan is null.
            /// </summary>
            public IEnumerable<IScan> GetScansForCase(CaseInfo caseInfo) => Enumerable.Range(0, Scans).Select(_ => (IScan)null);

            private sealed class Result<T> : IContextResult<T>
            {
                public Result(T value) => Value = value;
                public bool Completed => true;
                public T Value { get; }
            }
        }
    }
}
