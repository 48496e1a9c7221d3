/*
 * Checks that the application's Autofac modules, each built into a container over an EarlyScope,
 * supply the services and values that start-up relies on. Each test builds a container from only
 * the modules it needs through BuildApp, then resolves services and asserts on what it gets.
 * BuildApp also forwards the environment, file manager and logger from the early scope. Containers
 * are disposed when each test ends, and the settings test builds two containers in turn over one
 * early scope to show that a value outlives the container that wrote it. The help test writes a
 * file beside the program and removes that folder afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Autofac;
using Autofac.Core;
using Xunit;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Analysis.DataProviders.Tags.KeyBinding;
using Zaldaro.ApplicationSettings;
using Zaldaro.Axiom.Services;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.IEF.Examine.Modules;
using Zaldaro.IEF.Examine.Modules.ViewRelatedModules;
using Zaldaro.IEF.Examine.Updates;
using Zaldaro.Io.Files;
using Zaldaro.Model.Case;

namespace Zaldaro.IEF.Examine.Tests
{
    public partial class AppModulesTests
    {
        /// <summary>
        /// An application container from the given modules over the early scope, as AppLoader builds it. The environment
        /// and file manager are forwarded from the early scope as ApplicationModule does (the environment names the
        /// scope's data folder).
        /// </summary>
        private static IContainer BuildApp(EarlyScope early, params IModule[] modules)
        {
            var builder = new ContainerBuilder();
            // The modules are registered first, so that the forwarded services registered below
            // come after any registration the modules make for the same service.
            foreach (var module in modules)
            {
                builder.RegisterModule(module);
            }

            // Autofac makes the last registration of a service its default, so these forwarded
            // early-scope instances take precedence over the modules' own. SingleInstance keeps
            // one per container, and the lambda runs only on the first resolve.
            builder.Register(_ => early.Resolve<IEnvironment>()).As<IEnvironment>().SingleInstance();
            builder.Register(_ => early.Resolve<IFileManager>()).As<IFileManager>().SingleInstance();
            // LoggingModule's logger names App (WPF): the early scope's trace logger stands in for it.
            builder.Register(_ => early.Resolve<Zaldaro.Logging.ILogger>()).As<Zaldaro.Logging.ILogger>().SingleInstance();
            return builder.Build();
        }

        /// <summary>
        /// Each call makes new module objects, so two containers built one after another share only
        /// what the early scope holds.
        /// </summary>
        private static IModule[] SettingsModules(EarlyScope early) =>
            new IModule[] { new DataModule(early.Container), new SettingsModule(false) };

        [Fact]
        public void SettingsAreKeptAndReadBackByTheNextContainer()
        {
            using (var early = new EarlyScope())
            {
                // The first container writes the value and is disposed before the second is built.
                // The read in the second container can therefore pass only if the value was stored
                // outside the container, under the early scope.
                using (var app = BuildApp(early, SettingsModules(early)))
                {
                    // Written as bool? so that it is read back below with the same type.
                    app.Resolve<IApplicationSettings>().Set(SettingsKey.ForceSoftwareRendering, (bool?)true);
                }

                using (var app = BuildApp(early, SettingsModules(early)))
                {
                    Assert.True(app.Resolve<IApplicationSettings>().Get<bool?>(SettingsKey.ForceSoftwareRendering));
                }
            }
        }

        [Theory]
        [InlineData(null, false)]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void WindowTitleNamesSoftwareRenderingOnlyWhenItIsForced(bool? forced, bool named)
        {
            using (var early = new EarlyScope())
            using (var app = BuildApp(early, SettingsModules(early)))
            {
                var settings = app.Resolve<IApplicationSettings>();
                // In the null case nothing is written, so the title follows the setting's default.
                // Traced: null and false leave the title without the suffix, and true adds it.
                if (forced.HasValue)
                {
                    settings.Set(SettingsKey.ForceSoftwareRendering, forced);
                }

                // The provider is built directly with the resolved settings, so only its reading
                // of the setting is tested, not its registration.
                var provider = new ExamineAssemblyInformationProvider(settings);
                var title = provider.GetWindowTitle();

                Assert.StartsWith("Examine v3.0.9843.0", title);
                Assert.Equal(named, title.EndsWith("(software rendering)"));
            }
        }

        [Fact]
        public void CancellingOneInjectedCancellationTokenSourceLeavesTheOthersAndTheRoot()
        {
            using (var early = new EarlyScope())
            using (var app = BuildApp(early, new ThreadingModule(early.Container)))
            {
                // The root source is registered under a key, apart from the plain registration
                // that the next two lines resolve.
                var root = app.ResolveKeyed<Zaldaro.Threading.Tasks.ICancellationTokenSource>(ThreadingModule.RootCancellationTokenSourceKey);
                var first = app.Resolve<Zaldaro.Threading.Tasks.ICancellationTokenSource>();
                // Each Resolve must give a new instance; if one instance were shared, cancelling
                // first would also cancel second.
                var second = app.Resolve<Zaldaro.Threading.Tasks.ICancellationTokenSource>();

                first.Cancel();

                Assert.True(first.Token.IsCancellationRequested);
                Assert.False(second.Token.IsCancellationRequested);
                Assert.False(root.Token.IsCancellationRequested);
            }
        }

        [Fact]
        public void DialogModuleSharesTheEarlyDialogServiceAndItsDialogsResolve()
        {
            using (var early = new EarlyScope())
            using (var app = BuildApp(early, new DialogModule(early.Container), new MiscModule()))
            {
                // Same requires that the app container hand out the very object the early scope
                // created, not a second one of the same type.
                Assert.Same(early.Dialogs, app.Resolve<IDialogService>());
                // Resolving without an exception shows that every dependency of these factories is
                // met by the two modules and BuildApp's forwards.
                Assert.NotNull(app.Resolve<Zaldaro.ViewModels.MergeCase.IMergeCaseDialogViewModelFactory>());
                Assert.NotNull(app.Resolve<Zaldaro.Controls.ViewModels.Dialogs.IMergeMetadataDialogViewModelFactory>());
            }
        }

        /// <summary>
        /// A portable case looks for its own guide beside the program (culture, then English) and otherwise hands over
        /// to the AXIOM help service, as does any other case.
        /// </summary>
        [Theory]
        [InlineData(false, true, false)]
        [InlineData(true, true, true)]
        [InlineData(true, false, false)]
        public void HelpDocumentationPathPrefersThePortableCaseGuide(bool portable, bool guideShipped, bool local)
        {
            // GetFullPath removes the ".." so that the assertion and the clean-up in finally use
            // the same resolved path.
            var documentation = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "documentation"));
            var guide = Path.Combine(documentation, "portable-case", "help-portable-case-en-us", "index.htm");
            // The guide is written only for the second and third cases. In the first case it
            // exists but the case is not portable, so no local path is expected; in the last case
            // the case is portable but nothing is shipped.
            if (guideShipped)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(guide));
                File.WriteAllText(guide, "guide");
            }

            try
            {
                using (var early = new EarlyScope())
                using (var app = BuildApp(early, new HelpModule(), new LicensingModule(early.Container), new PortableCaseModule(early.Container)))
                {
                    ((PortableCaseTracker)app.Resolve<IPortableCaseTracker>()).IsPortableCase = portable;

                    // Full paths are compared in the assertion, so a relative or unnormalised
                    // result pointing at the same file also passes.
                    var path = app.Resolve<IHelpDocumentationService>().GetDocumentationPath();

                    // The AXIOM help service of the stand-in knows no documentation.
                    Assert.Equal(local ? guide : null, path == null ? null : Path.GetFullPath(path));
                }
            }
            finally
            {
                // Removes the documentation folder and everything under it, including the guide
                // written above, whether or not the test passed.
                if (Directory.Exists(documentation))
                {
                    Directory.Delete(documentation, true);
                }
            }
        }

        [Fact]
        public void DocumentationModuleGivesTheQuickTipsFactoryAndTheRegistryHelper()
        {
            using (var early = new EarlyScope())
            using (var app = BuildApp(early, new DocumentationModule()))
            {
                // IsType requires the exact class, so a subclass or a wrapper would fail.
                Assert.IsType<Zaldaro.ViewModels.QuickTips.QuickTipsDialogViewModelFactory>(app.Resolve<Zaldaro.ViewModels.QuickTips.IQuickTipsDialogViewModelFactory>());
                Assert.IsType<Zaldaro.Utilities.Helpers.RegistryHelper>(app.Resolve<Zaldaro.Utilities.Helpers.IRegistryHelper>());
            }
        }

        [Fact]
        public void UpdaterPathsLieInTheProcessFolderBesideTheProgram()
        {
            using (var early = new EarlyScope())
            using (var app = BuildApp(early, new UpdaterModule()))
            {
                var paths = app.Resolve<IUpdaterPaths>();
                // Combined without GetFullPath, so the ".." stays in the string and each expected
                // path must match the service's text exactly, not just name the same folder.
                var parent = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..");

                Assert.Equal(parent, paths.CoreUpdateBaseDirectory);
                Assert.Equal(Path.Combine(parent, "AXIOM Process", "ManagedPlugins"), paths.SyncedPluginUpdateBaseDirectory);
                Assert.Equal(Path.Combine(parent, "AXIOM Process", "client.wyc"), paths.CoreUpdateClientFilePath);
                Assert.Equal(Path.Combine(parent, "AXIOM Process", "plugin_client.wyc"), paths.SyncedPluginUpdateClientFilePath);
                Assert.Equal(Path.Combine(parent, "AXIOM Process", "wyUpdate.exe"), paths.WyUpdateExecutablePath);
            }
        }

        [Fact]
        public void DefaultTagShortcutsAreBookmarkEvidenceAndOfInterest()
        {
            using (var early = new EarlyScope())
            using (var app = BuildApp(early, new KeyBindingsModule()))
            {
                // Cast throws if any registered binding is not a DefaultTagShortcutKeyBinding.
                // Colours become ARGB ints because System.Drawing.Color equality also compares
                // name and known-colour state, which the channels alone don't decide.
                var shortcuts = app.Resolve<System.Collections.Generic.IEnumerable<IDefaultTagShortcutKeyBinding>>()
                    .Cast<DefaultTagShortcutKeyBinding>()
                    .Select(b => (b.TagName, b.Color.ToArgb(), b.Shortcut.Key, b.Shortcut.Modifiers))
                    .ToList();

                // Equal compares in sequence, so the registrations must be exactly these three, in
                // this order.
                Assert.Equal(new[]
                {
                    (SystemTags.Bookmark, Color.FromArgb(0x80, 0xFF, 0x00).ToArgb(), Key.Space, ModifierKeys.None),
                    (SystemTags.Evidence, Color.FromArgb(0xD9, 0x00, 0x00).ToArgb(), Key.D1, ModifierKeys.Control),
                    (SystemTags.OfInterest, Color.FromArgb(0xFD, 0xE8, 0x4F).ToArgb(), Key.D3, ModifierKeys.Control),
                }, shortcuts);
            }
        }
    }
}
