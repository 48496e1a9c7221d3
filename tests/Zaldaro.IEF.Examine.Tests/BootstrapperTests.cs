/*
 * Tests the start-up runner ApplicationBootstrapper and single start-up steps, using small
 * hand-written implementations of their dependencies. Each test gets settings kept in its own
 * temporary folder through TemporarySettings, which is deleted when xUnit disposes the test class.
 * Startup builds a minimal container that runs the given steps and then subscribes message-bus
 * clients. Each of these actions is recorded in a shared log list, so the tests can assert on
 * order. The remaining tests call one step's Bootstrap directly and check what it wrote to the
 * settings or passed to its collaborators.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Autofac;
using Xunit;
using Zaldaro.Analysis.DataProviders.Theme;
using Zaldaro.ApplicationSettings;
using Zaldaro.Controls.TelerikWpf.Maps.Server;
using Zaldaro.Features;
using Zaldaro.IEF.Examine.AppStartup;
using Zaldaro.IEF.Examine.AppStartup.Bootstrappers;
using Zaldaro.IEF.Examine.Modules.EarlyModules;
using Zaldaro.Integrations.Thorn;
using Zaldaro.Io.Files;
using Zaldaro.Logging;
using Zaldaro.Messaging;
using Zaldaro.Resources.Theme;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.Settings;
using Zaldaro.ViewModels.Settings.Maps;
using Zaldaro.ViewModels.ViewOptions;

namespace Zaldaro.IEF.Examine.Tests
{
    /// <summary>
    /// Start-up steps. SoftwareRendering, Theme merging, KeyBinding and Vlc steps need WPF or native
    /// libraries and are read, not run; UtilityBootstrapper ends the process unless its token matches and is never run.
    /// </summary>
    /// <summary>The program's settings, kept in a temporary folder that the test deletes.</summary>
    internal sealed class TemporarySettings : IDisposable
    {
        /// <summary>
        /// A new Guid in "N" form gives each instance its own folder, so two instances never share
        /// stored settings.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "examine-settings-" + Guid.NewGuid().ToString("N"));

        public TemporarySettings()
        {
            // FolderEnvironment answers the factory's location variable with the temporary folder,
            // so the data store is kept there and not in the user's real location.
            Factory = new AppSettingsGlobalDataStoreFactory(null, null, new FolderEnvironment(_folder));
            // Defaults supplies the value of any key that has not been set.
            Settings = new ApplicationSettingsDataProvider(Factory, ApplicationSettingsDataProvider.Defaults);
        }

        public IAppSettingsGlobalDataStoreFactory Factory { get; }
        public IApplicationSettings Settings { get; }

        public void Dispose()
        {
            // The folder may never have been created if nothing was written, so it is deleted only
            // when it exists, together with its contents.
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Restating IEnvironment in the base list makes calls through that interface reach the new
        /// GetEnvironmentVariable below. Without it, `new` would hide the base method only for
        /// calls made through the FolderEnvironment type.
        /// </summary>
        private class FolderEnvironment : EnvironmentWrapper, IEnvironment
        {
            private readonly string _folder;
            public FolderEnvironment(string folder) => _folder = folder;
            /// <summary>
            /// Any other variable name is passed on to the base environment.
            /// </summary>
            public new string GetEnvironmentVariable(string name) =>
                name == AppSettingsGlobalDataStoreFactory.LOCATION_VARIABLE ? _folder : base.GetEnvironmentVariable(name);
        }
    }

    public partial class BootstrapperTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test and disposes it afterwards, so
        /// every test starts with an empty log and fresh settings.
        /// </summary>
        private readonly List<string> _log = new List<string>();
        private readonly TemporarySettings _store = new TemporarySettings();
        private IApplicationSettings _settings => _store.Settings;

        public void Dispose() => _store.Dispose();

        /// <summary>
        /// Steps are registered in argument order, and Autofac returns a service's registrations in
        /// that order, so the runner sees them as listed. Any argument that is not an IBootstrapper
        /// must be an IAsyncBootstrapper, or the cast throws.
        /// </summary>
        private IApplicationBootstrapper Startup(params object[] steps)
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule<EarlyThreadingModule>();
            builder.RegisterModule(new EarlyMessageModule(null));
            builder.RegisterInstance<ILogger>(new TraceLogger("startup"));
            builder.RegisterType<ApplicationBootstrapper>().As<IApplicationBootstrapper>().SingleInstance();
            builder.RegisterType<MessageBusClientBootstrapper>().As<IMessageBusBootstrapper>().SingleInstance();
            // The client's subscription adds "subscribed" to the same log as the steps, which puts
            // it in order with them.
            builder.RegisterInstance<IMessageBusClient>(new Client(_log));
            foreach (var step in steps)
            {
                if (step is IBootstrapper sync)
                    builder.RegisterInstance(sync).As<IBootstrapper>();
                else
                    builder.RegisterInstance((IAsyncBootstrapper)step).As<IAsyncBootstrapper>();
            }
            return builder.Build().Resolve<IApplicationBootstrapper>();
        }

        [Fact]
        public void StepsRunInOrderUntilOneFailsAndMessageBusClientsSubscribeAtTheEnd()
        {
            // "subscribed" comes after both steps, so clients subscribe only once every step has
            // run.
            Startup(new Step("first", _log), new Step("second", _log)).BootstrapAllSynchronous();
            Assert.Equal(new[] { "first", "second", "subscribed" }, _log);

            _log.Clear();
            var startup = Startup(new Step("first", _log), new Step("fails", _log), new Step("never", _log));

            var error = Assert.Throws<InvalidOperationException>(() => startup.BootstrapAllSynchronous());

            Assert.Equal("fails", error.Message);
            // "never" is missing, so no step runs after a failure, and "subscribed" is missing, so
            // subscription is skipped too.
            Assert.Equal(new[] { "first", "fails" }, _log);
        }

        [Fact]
        public async Task AsyncStepsRunOneAfterAnotherAndAFaultEndsTheRun()
        {
            // Each step awaits a 10 ms delay between its two log entries, so if steps ran at the
            // same time their starts and ends would interleave.
            var startup = Startup(new AsyncStep("first", _log), new AsyncStep("fails", _log), new AsyncStep("never", _log));

            var error = await Assert.ThrowsAsync<InvalidOperationException>(() => startup.BootstrapAllAsync());

            Assert.Equal("fails", error.Message);
            // Each "end" comes before the next "start", so a step starts only after the one before
            // it has finished, and "never" doesn't start after the fault.
            Assert.Equal(new[] { "first start", "first end", "fails start", "fails end" }, _log);
        }

        [Theory]
        [InlineData("HorizontalSplitDetail", "row", DefaultViewOption.HorizontalSplitDetail)]
        [InlineData("HorizontalMultiColumn", "multi single", DefaultViewOption.HorizontalMultiColumn)]
        [InlineData("ClassicColumn", "classic", DefaultViewOption.ClassicColumn)]
        [InlineData("42", "multi single", DefaultViewOption.HorizontalMultiColumn)]
        public void DefaultViewIsRestoredAndAnUnknownOneIsRepaired(string saved, string marked, DefaultViewOption kept)
        {
            // The raw string is written straight to the store under the key's name, so a value the
            // typed setter would refuse, such as "42", can be put in place. The store is disposed
            // before the step reads it.
            using (var store = _store.Factory.GetGlobalDataStore())
                store.ApplicationSetting.SetValue(nameof(SettingsKey.DefaultView), saved);
            // The order row, multi, single, classic matches the parameter order of the constructor
            // below.
            var views = new[] { new ViewOption("row"), new ViewOption("multi"), new ViewOption("single"), new ViewOption("classic") };

            new DefaultViewBootstrapper(_settings, views[0], views[1], views[2], views[3]).Bootstrap();

            // Traced: "HorizontalMultiColumn" marks both the multi and the single view. The
            // unknown "42" ends the same way, and that value is written back to the settings.
            Assert.Equal(marked, string.Join(" ", Array.ConvertAll(Array.FindAll(views, v => v.IsDefaultView), v => v.ViewName)));
            Assert.Equal(kept, _settings.Get<DefaultViewOption>(SettingsKey.DefaultView));
        }

        [Fact]
        public void SavedExplorerIsMadeTheDefaultView()
        {
            var saved = new Explorer("Timeline");
            var explorers = new Dictionary<IExplorerViewModel, IInteractionEventBroker>
            {
                [new Explorer("Artifacts")] = new InteractionEventBroker(),
                [saved] = new InteractionEventBroker(),
            };

            // The saved option is a separate object with the same name as the Timeline explorer's
            // view, so the match does not rest on reference identity.
            new ExplorerBootstrapper(explorers, new ExplorerController(), new SavedExplorer(new ViewOption("Timeline"))).Bootstrap();

            Assert.Equal(new[] { false, true }, new List<IExplorerViewModel>(explorers.Keys).ConvertAll(e => e.LeftNavView.IsDefaultView));
        }

        [Theory]
        [InlineData(false, true, false)]
        [InlineData(true, true, true)]
        [InlineData(true, false, false)]
        public void UploadToReviewSettingIsForcedOffWhileItsFeatureIsOff(bool featureDefined, bool stored, bool kept)
        {
            // A fake: runtime feature flags are process-wide, and other tests set them.
            var features = new FixedFeatures(ExamineFeatureFlags.UPLOAD_TO_REVIEW_FEATURE, featureDefined);
            _settings.Set(SettingsKey.UploadToReviewEnabled, stored);

            // Traced: with the flag undefined, a stored true becomes false. With the flag defined,
            // the stored value is kept, whether true or false.
            new FeatureBootstrapper(features, _settings).Bootstrap();

            Assert.Equal(kept, _settings.Get<bool>(SettingsKey.UploadToReviewEnabled));
        }

        [Fact]
        public void MachineIdAndTempFolderDefaultsAreWrittenOnceAndKept()
        {
            // The same two step objects run twice, as they would on two starts of the program.
            var machine = new MachineIdentifierBootstrapper(_settings);
            var temp = new TempDirectoryBootstrapper(_settings, _store.Factory);

            machine.Bootstrap();
            temp.Bootstrap();
            var id = _settings.Get<Guid>(SettingsKey.MachineIdentifier);
            var firstTemp = _settings.Get<string>(SettingsKey.UserTempDirectory);
            // The user's own folder is set between the runs to show that the second run doesn't
            // overwrite it.
            _settings.Set(SettingsKey.UserTempDirectory, "/mine");
            machine.Bootstrap();
            temp.Bootstrap();

            Assert.NotEqual(Guid.Empty, id);
            Assert.Equal(_store.Factory.GetTrustedStorageLocation(), firstTemp);
            Assert.Equal(id, _settings.Get<Guid>(SettingsKey.MachineIdentifier));
            // The second run keeps both the generated id and the user's folder, so each default is
            // written only when no value exists yet.
            Assert.Equal("/mine", _settings.Get<string>(SettingsKey.UserTempDirectory));
        }

        [Theory]
        [InlineData(true, "/models/pdq")]
        [InlineData(false, null)]
        public void ThornModelIsCheckedOnlyWhenPdqHashingIsOn(bool enabled, string checkedPath)
        {
            // With hashing off, CheckAndUpdateModel is never called, so CheckedPath stays null.
            _settings.Set(SettingsKey.EnableThornPdqHashing, enabled);
            _settings.Set(SettingsKey.ThornPdqModelPath, "/models/pdq");
            var thorn = new Thorn();

            new ThornBootStrapper(thorn, _settings).Bootstrap();

            Assert.Equal(checkedPath, thorn.CheckedPath);
        }

        [Theory]
        [InlineData(true, Themes.Dark)]
        [InlineData(false, Themes.Light)]
        public void ThemeFromTheSettingsIsSetAndItsStylesMergedBeforeTheControlStyles(bool dark, Themes theme)
        {
            _settings.Set(SettingsKey.UseDarkTheme, dark);
            var merger = new Merger();

            // Merger records the order of the merges; the theme's styles must come before the
            // control styles.
            new ThemeBootstrapper(_settings, new CurrentThemeProvider(), merger).Bootstrap();

            Assert.Equal(new[]
            {
                $"pack://application:,,,/Zaldaro.Resources.Theme;component/Styles/Theme/{theme}Theme.xaml",
                "pack://application:,,,/Zaldaro.Views.Wpf;component/Styles/ExternalControlStyles.xaml",
            }, merger.Merged);
        }

        [Theory]
        [InlineData(true, "maps.local")]
        [InlineData(false, null)]
        public void MapServerStateIsWatchedAtTheOfflineAddressOnlyWhenOfflineMapsAreOn(bool offline, string address)
        {
            var server = new MapServer();

            new MapBootsrapper(new MapSettings(offline, "maps.local"), server).Bootstrap();

            // StartUpdateState is called exactly once in both cases; with offline maps off it
            // receives null, not the configured address.
            Assert.Equal(new[] { address }, server.Addresses);
        }

        private class Client : IMessageBusClient
        {
            private readonly List<string> _log;
            public Client(List<string> log) => _log = log;
            public void SubscribeToEvents(IMessageBus messageBus) => _log.Add("subscribed");
            public void UnsubscribeFromEvents(IMessageBus messageBus) { }
        }

        /// <summary>
        /// Logs its name before throwing, so the failing step appears in the log.
        /// </summary>
        private class Step : IBootstrapper
        {
            private readonly string _name;
            private readonly List<string> _log;
            public Step(string name, List<string> log) { _name = name; _log = log; }

            public void Bootstrap()
            {
                _log.Add(_name);
                if (_name == "fails")
                    throw new InvalidOperationException(_name);
            }
        }

        private class AsyncStep : IAsyncBootstrapper
        {
            private readonly string _name;
            private readonly List<string> _log;
            public AsyncStep(string name, List<string> log) { _name = name; _log = log; }

            /// <summary>
            /// Logs "end" before throwing, so a faulted step still shows both entries.
            /// </summary>
            public async Task BootstrapAsync()
            {
                _log.Add(_name + " start");
                await Task.Delay(10);
                _log.Add(_name + " end");
                if (_name == "fails")
                    throw new InvalidOperationException(_name);
            }
        }

        /// <summary>
        /// One class implements all four view-option interfaces, so its objects can fill every slot
        /// of DefaultViewBootstrapper and also serve as an explorer's view.
        /// </summary>
        private class ViewOption : IArtifactRowViewOption, IArtifactMultiColumnViewOption, IArtifactSingleColumnViewOption, IArtifactClassicColumnViewOption
        {
            public ViewOption(string name) => ViewName = name;
            public bool IsDefaultView { get; set; }
            public string ViewName { get; }
            public bool ViewIsEnabled => true;
        }

        private class Explorer : IExplorerViewModel
        {
            public Explorer(string name) => LeftNavView = new ViewOption(name);
            public IViewOption LeftNavView { get; }
        }

        private class SavedExplorer : ISettingsHelper
        {
            private readonly IViewOption _saved;
            public SavedExplorer(IViewOption saved) => _saved = saved;
            public IViewOption GetSelectedExplorerOption() => _saved;
        }

        /// <summary>
        /// Records each merged resource instead of loading it, so the theme test needs no WPF
        /// resources.
        /// </summary>
        private class Merger : IThemeMerger
        {
            public List<string> Merged { get; } = new List<string>();
            public void MergeResources(string resourceFile) => Merged.Add(resourceFile);
        }

        private class MapSettings : IMapSettingsService
        {
            public MapSettings(bool offline, string address) { ConnectToOfflineMap = offline; OfflineMapsAddress = address; }
            public bool ConnectToOfflineMap { get; }
            public string OfflineMapsAddress { get; }
        }

        private class MapServer : IMapServerStateProvider
        {
            public List<string> Addresses { get; } = new List<string>();
            public void StartUpdateState(string serverAddress) => Addresses.Add(serverAddress);
        }

        private class Thorn : IThornController
        {
            public string CheckedPath { get; private set; }
            public void CheckAndUpdateModel(string modelPath) => CheckedPath = modelPath;
        }

        /// <summary>
        /// The indexer throws ArgumentException for any flag but its own, so the feature step may
        /// ask only for that flag. Open and AddProvider do nothing.
        /// </summary>
        private sealed class FixedFeatures : IFeatureManager, IFeature
        {
            private readonly string _flag;
            public FixedFeatures(string flag, bool enabled) { _flag = flag; Enabled = enabled; }
            public bool Enabled { get; }
            public IFeature this[string flag] => flag == _flag ? this : throw new ArgumentException(flag);
            public void Open() { }
            public void AddProvider(IFeatureProvider provider) { }
        }
    }
}
