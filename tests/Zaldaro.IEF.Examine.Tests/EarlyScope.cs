using System;
using System.Collections.Generic;
using System.IO;
using Autofac;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Controls.ViewModels.MessageBox;
using Zaldaro.IEF.Examine.AppStartup;
using Zaldaro.IEF.Examine.Modules;
using Zaldaro.IEF.Examine.Modules.EarlyModules;
using Zaldaro.Io.Files;
using Zaldaro.Logging;
using Zaldaro.Model.Case.CaseTypes;

// Runtime feature flags, the logger and the trusted storage folder are process-wide: test classes run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Zaldaro.IEF.Examine.Tests
{
    /// <summary>
    /// The early container as AppLoader builds it, in its order, with fakes for the WPF-only dialog service and
    /// shutdown wrapper. The trusted storage folder (settings) is a temporary folder of this scope, or the one given.
    /// EarlyLoggerModule's ILogger names App, which cannot load under Mono: a trace logger stands in for it.
    /// EarlyLicensingModule is given no WPF application: the fake dialog service replaces the one that needs it.
    /// </summary>
    internal sealed class EarlyScope : IDisposable
    {
        private readonly bool _ownsFolder;

        public EarlyScope(params string[] args) : this(null, args)
        {
        }

        public EarlyScope(string dataFolder, string[] args)
        {
            _ownsFolder = dataFolder == null;
            DataFolder = dataFolder ?? Path.Combine(Path.GetTempPath(), "examine-early-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataFolder);

            var builder = new ContainerBuilder();
            builder.RegisterModule(new EarlyCommandLineModule(args));
            builder.RegisterModule(new EarlyMessageModule(null));
            builder.RegisterModule<EarlyThreadingModule>();
            builder.RegisterModule<EarlyPortableCaseModule>();
            builder.RegisterModule<CaseTypeModule>();
            builder.RegisterModule<EarlyFeatureModule>();
            builder.RegisterModule<EarlyTelemetryModule>();
            builder.RegisterModule<EarlyLoggerModule>();
            builder.RegisterModule(new EarlyLicensingModule(null));
            builder.RegisterModule<EarlyApplicationBootstrapperModule>();

            builder.RegisterInstance(new TraceLoggerFactory().CreateLoggerForType(typeof(EarlyScope))).As<ILogger>();
            builder.RegisterInstance<IDialogService>(Dialogs);
            builder.RegisterInstance<IShutdownWrapper>(new CountingShutdown(this));
            builder.RegisterInstance<IEnvironment>(new DataFolderEnvironment(DataFolder));
            Container = builder.Build();
        }

        public FakeDialogService Dialogs { get; } = new FakeDialogService();
        public int Shutdowns { get; private set; }
        public string DataFolder { get; }
        public IContainer Container { get; }

        public T Resolve<T>() => Container.Resolve<T>();

        public void Dispose()
        {
            Container.Dispose();
            if (_ownsFolder)
                Directory.Delete(DataFolder, true);
        }

        private sealed class CountingShutdown : IShutdownWrapper
        {
            private readonly EarlyScope _scope;
            public CountingShutdown(EarlyScope scope) => _scope = scope;
            public void Shutdown() => _scope.Shutdowns++;
        }

        /// <summary>The real environment, but the trusted storage variable names this scope's folder.</summary>
        private sealed class DataFolderEnvironment : EnvironmentWrapper, IEnvironment
        {
            private readonly string _folder;
            public DataFolderEnvironment(string folder) => _folder = folder;

            string IEnvironment.GetEnvironmentVariable(string name) =>
                name == Zaldaro.ApplicationSettings.AppSettingsGlobalDataStoreFactory.LOCATION_VARIABLE ? _folder : GetEnvironmentVariable(name);
        }
    }

    /// <summary>Stands in for the WPF dialog service: records what would be shown.</summary>
    internal class FakeDialogService : IDialogService
    {
        public List<MessageBoxViewModel> Shown { get; } = new List<MessageBoxViewModel>();
        public List<object> Dialogs { get; } = new List<object>();
        public void ShowMessageBox(MessageBoxViewModel messageBox) => Shown.Add(messageBox);
        public void ShowDialog(object viewModel, bool isModal = false) => Dialogs.Add(viewModel);
        public void ShowFolderSelectDialog(Zaldaro.Controls.Wpf.Dialogs.PathBrowserViewModel pathBrowserViewModel) => Dialogs.Add(pathBrowserViewModel);
    }
}
