/*
 * Builds Autofac containers from an early scope plus the application modules, then checks that the
 * keyed menu items and the simple key bindings come out with the expected titles, order, gestures
 * and commands. Each test opens an EarlyScope and builds the menu container from it with
 * BuildMenus. It reads top-level menus by title through Menu and Top, and compares child titles
 * with Titles. WithFeatures wraps the tests that depend on runtime feature flags and puts the
 * flags back afterwards. Some tests touch process-wide state, the MVVM Light default messenger and
 * the static ExplorerDebugStatus, and leave it as they found it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Autofac;
using Autofac.Core;
using GalaSoft.MvvmLight.Messaging;
using Xunit;
using Zaldaro.Controls.ViewModels.CaseOpening;
using Zaldaro.Controls.ViewModels.MenuBar;
using Zaldaro.Features;
using Zaldaro.Features.RuntimeFeatures;
using Zaldaro.IEF.Examine.Modules;
using Zaldaro.IEF.Examine.Modules.Contract;
using Zaldaro.IEF.Examine.Modules.ViewRelatedModules;
using Zaldaro.ViewModels.Help;
using Zaldaro.ViewModels.KeyBindings;

namespace Zaldaro.IEF.Examine.Tests
{
    /// <summary>
    /// The menus and the key bindings: their modules name LoggingModule and EventBrokerModule, which name App, so these
    /// run once App is in the build. MainWindowViewModel cannot load under Mono (IMainViewModel names KeyBinding, a
    /// PresentationCore type), so ViewsModule's view model is read, not tested.
    /// </summary>
    public partial class AppModulesTests
    {
        private static IContainer BuildMenus(EarlyScope early, bool lawEnforcement = true, bool emailExplorer = true, bool portable = false) =>
            BuildApp(early, new WpfModuleStandIns(emailExplorer && !portable),
                new AppMenusModule(early.Container, lawEnforcement, emailExplorer, portable),
                new ApplicationModule(early.Container), new LoggingModule(), new ThreadingModule(early.Container),
                new MessageModule(early.Container), new CommandModule(), new ProcessModule(portable),
                new JobsModule(lawEnforcement, emailExplorer), new DataAnalyticsModule(), new FindSimilarImagesModule(),
                new KeywordExamineModule(portable), new ExportingLifetimeModule(), 
                new CaseContextModule(), new DateTimeAndCultureModule(), new DataModule(early.Container),
                new SettingsModule(emailExplorer), new HelpModule(), new LicensingModule(early.Container),
                new PortableCaseModule(early.Container), new DocumentationModule(), new UpdaterModule(),
                new FeaturesModule(early.Container), new OpenCasesModule(), new EventBrokerModule(),
                new KeyBindingsModule(), new DialogModule(early.Container));

        /// <summary>
        /// TagsCommentsAndProfilesModule and EmailExplorerModule register types that name WPF (Mono has none): the
        /// commands that the menus and key bindings take from them stand in for them.
        /// </summary>
        private sealed class WpfModuleStandIns : Module
        {
            /// <summary>
            /// Whether to register the build-email-explorer command; set by BuildMenus.
            /// </summary>
            private readonly bool _emailExplorer;

            public WpfModuleStandIns(bool emailExplorer) => _emailExplorer = emailExplorer;

            /// <summary>
            /// Each command is registered SingleInstance, so every resolve of that interface in the
            /// container gets the same object.
            /// </summary>
            protected override void Load(ContainerBuilder builder)
            {
                if (_emailExplorer)
                    builder.RegisterType<Zaldaro.ViewModels.TimelineExplorerMVVM.ExplorerItemModel.BaseClasses.BuildEmailExplorerCommand>().As<Zaldaro.ViewModels.Commands.IBuildEmailExplorerCommand>().SingleInstance();
                builder.RegisterType<Zaldaro.ViewModels.MultiItemCards.Tags.ManageTags.ManageTagsCommand>().As<Zaldaro.ViewModels.MultiItemCards.Tags.ManageTags.IManageTagsCommand>().SingleInstance();
                builder.RegisterType<Zaldaro.ViewModels.MultiItemCards.Profiles.ManageProfiles.ManageProfilesCommand>().As<Zaldaro.ViewModels.MultiItemCards.Profiles.ManageProfiles.IManageProfilesCommand>().SingleInstance();
            }
        }

        /// <summary>
        /// Resolves every menu item registered under the key. ToList fixes the sequence so the
        /// tests can index the items and call Last on them.
        /// </summary>
        private static List<IMenuItemViewModel> Menu(IComponentContext app, string key) =>
            app.ResolveKeyed<IEnumerable<IMenuItemViewModel>>(key).ToList();

        /// <summary>Titles of the children; a separator shows as "-".</summary>
        private static string[] Titles(IEnumerable<IMenuItemViewModel> items) =>
            items.Select(i => i == null ? "-" : i is MenuItemViewModel m ? m.Title : i.GetType().Name).ToArray();

        /// <summary>
        /// OfType drops the separators, which are null, and items of other types. Single fails the
        /// test if no top-level item, or more than one, has the title.
        /// </summary>
        private static MenuItemViewModel Top(IComponentContext app, string title) =>
            Menu(app, AppMenusModule.TOP_LEVEL_MENU_KEY).OfType<MenuItemViewModel>().Single(m => m.Title == title);

        /// <summary>Sets runtime feature flags for the test and puts back what the early scope read before.</summary>
        private static void WithFeatures(EarlyScope early, IDictionary<string, bool> flags, Action test)
        {
            var features = early.Resolve<IFeatureManager>();
            // Records each flag's current state as the feature manager sees it, before any change,
            // so the finally block can restore it.
            var before = flags.Keys.ToDictionary(f => f, f => features[f].Enabled);
            var runtime = new RuntimeFeatureProvider();
            try
            {
                // Applies the requested values, for example UPLOAD_TO_REVIEW set to the theory
                // value and DIAGNOSTICS_MENU set to false for the File menu test.
                foreach (var flag in flags)
                    runtime.SetFeature(flag.Key, flag.Value);
                test();
            }
            finally
            {
                // Runs in finally, so a failing assertion inside test still restores the flags,
                // and the next test starts from the earlier values.
                foreach (var flag in before)
                    runtime.SetFeature(flag.Key, flag.Value);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TopLevelAndFileMenusHaveTheirItemsInOrderWithGesturesAndCommands(bool uploadToReview)
        {
            // The diagnostics flag is forced off so the top-level menu has exactly the four items
            // checked below; the upload flag is the theory parameter.
            using (var early = new EarlyScope())
                WithFeatures(early, new Dictionary<string, bool> { [ExamineFeatureFlags.UPLOAD_TO_REVIEW_FEATURE] = uploadToReview, [ExamineFeatureFlags.DIAGNOSTICS_MENU_FLAG] = false }, () =>
                {
                    using (var app = BuildMenus(early))
                    {
                        Assert.Equal(new[] { "File", "Tools", "Process", "Help" }, Titles(Menu(app, AppMenusModule.TOP_LEVEL_MENU_KEY)));

                        var file = Top(app, "File");
                        // The recent cases entry is not a MenuItemViewModel, so Titles shows its
                        // type name instead of a title.
                        var expected = new List<string> { "Open", "RecentCasesMenuViewModel", "-", "Refresh case", "-", "Export", "Create portable case", "Merge case", "Merge metadata", "-", "Exit" };
                        // Index 8 is Merge metadata, so the upload item lands between Merge case
                        // and Merge metadata. With the flag the list has twelve entries; without
                        // it, eleven.
                        if (uploadToReview)
                            expected.Insert(8, "Upload to review");
                        Assert.Equal(expected, Titles(file.Children));
                        Assert.Equal("MainFileMenu", file.AutomationId);

                        // Children[0] is Open. Its command must be the open-case view model's
                        // BrowseCaseCommand, not the OpenCaseCommand that the Ctrl+O key binding
                        // uses.
                        var open = (MenuItemViewModel)file.Children[0];
                        Assert.Equal("Ctrl+O", open.InputGestureText);
                        Assert.Equal(16, open.Icon.Width); // Folder_small, read from Properties/Resources.resx
                        Assert.Same(app.Resolve<IOpenCaseViewModel>().BrowseCaseCommand, open.Command);
                        // Children[3] is Refresh case, which must use the command keyed
                        // RefreshCaseCommandKey.
                        Assert.Same(app.ResolveKeyed<ICommand>(CommandModule.RefreshCaseCommandKey), file.Children[3].Command);

                        var exit = (MenuItemViewModel)file.Children.Last();
                        Assert.Equal("Alt+F4", exit.InputGestureText);
                        // Counts CloseAppEvent messages on the process-wide default messenger. The
                        // test object itself is the recipient, so the Unregister in finally
                        // removes only this handler, even if Execute throws.
                        var closed = 0;
                        Messenger.Default.Register<CloseAppEvent>(this, _ => closed++);
                        try
                        {
                            exit.Command.Execute(null);
                        }
                        finally
                        {
                            Messenger.Default.Unregister<CloseAppEvent>(this);
                        }
                        // Exit must send the close event exactly once.
                        Assert.Equal(1, closed);
                    }
                });
        }

        /// <summary>
        /// Each row holds lawEnforcement, emailExplorer, portable and the expected Tools titles.
        /// The first row is the full edition. The second drops the keyword lists, the media
        /// categories and the email explorer. It also drops the whole find-similar and media
        /// explorer build group and the find-similar-with-file group, keeping separators only
        /// between the groups that remain.
        /// </summary>
        public static IEnumerable<object[]> ToolMenus => new[]
        {
            new object[]
            {
                true, true, false, new[]
                {
                    "Manage date and time format", "Manage export templates", "Manage keyword lists", "Manage media categories",
                    "Manage profiles", "Manage saved filters", "Manage tags", "-",
                    "Build connections", "Build coordinates table", "Build email explorer", "Build timeline", "-",
                    "Build find similar images", "Build media explorer", "-",
                    "Find similar with an image file", "-", "Settings"
                }
            },
            new object[]
            {
                false, false, true, new[]
                {
                    "Manage date and time format", "Manage export templates", "Manage profiles", "Manage saved filters", "Manage tags", "-",
                    "Build connections", "Build coordinates table", "Build timeline", "-", "Settings"
                }
            },
        };

        [Theory]
        [MemberData(nameof(ToolMenus))]
        public void ToolsMenuRunsAreAlphabeticalAndLeaveOutWhatTheEditionLacks(bool lawEnforcement, bool emailExplorer, bool portable, string[] expected)
        {
            using (var early = new EarlyScope())
            using (var app = BuildMenus(early, lawEnforcement, emailExplorer, portable))
            {
                var tools = Top(app, "Tools");
                Assert.Equal(expected, Titles(tools.Children));
                // Manage tags carries Ctrl+B, the same keys as the second simple key binding.
                var tags = tools.Children.OfType<MenuItemViewModel>().Single(m => m.Title == "Manage tags");
                Assert.Equal("Ctrl+B", tags.InputGestureText);
                Assert.NotNull(tags.Command);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ProcessMenuLeavesOutTheUnlicensedOcrAndTheLawEnforcementItems(bool lawEnforcement)
        {
            using (var early = new EarlyScope())
            using (var app = BuildMenus(early, lawEnforcement))
            {
                // The list without the law enforcement items; no OCR item appears in either case.
                var expected = new List<string> { "Add new evidence to case", "Remove evidence", "-", "Run post-processing", "Add keywords to case", "-", "Run chat classifiers", "Run picture classifiers" };
                // Index 5 is the separator after Add keywords to case, so the three law
                // enforcement items go just before it, giving eleven entries instead of eight.
                if (lawEnforcement)
                    expected.InsertRange(5, new[] { "Add Project VIC data to case", "Update media categorization hash sets", "Add CPS data to case" });
                var process = Top(app, "Process");
                Assert.Equal(expected, Titles(process.Children));
                // Separators are null children, so they are skipped; every real item must have a
                // command.
                Assert.All(process.Children.Where(c => c != null), c => Assert.NotNull(c.Command));
            }
        }

        [Fact]
        public void HelpMenuEndsWithTheLicensingItemsQuickTipsShowNothingToShowAndTheProductIsUpToDate()
        {
            using (var early = new EarlyScope())
            using (var app = BuildMenus(early))
            {
                var help = Top(app, "Help");
                Assert.Equal(new[] { "Documentation", "Quick tips", "Collect logs", "About", "Check for updates", "Licensing" }, Titles(help.Children));

                var documentation = (MenuItemViewModel)help.Children[0];
                // Documentation has two children. F1 is shown on User guide, while the
                // Documentation item itself runs the help browser's ShowHelpCommand.
                Assert.Equal(new[] { "User guide", "Artifact reference guide" }, Titles(documentation.Children));
                Assert.Equal("F1", ((MenuItemViewModel)documentation.Children[0]).InputGestureText);
                Assert.Same(app.Resolve<IHelpBrowserViewModel>().ShowHelpCommand, documentation.Command);

                var licensing = (MenuItemViewModel)help.Children.Last();
                // Licensing is the last Help item and lists eight licence kinds in this order.
                Assert.Equal(new[] { "Cloud licence server", "Machine licence", "Dongle: activation code", "Dongle: licence file", "Read-only dongle", "Local licence server", "Network licence", "Trial" }, Titles(licensing.Children));

                // Children[1] is Quick tips; with nothing to show it must open no dialog.
                help.Children[1].Command.Execute(null);
                Assert.Empty(early.Dialogs.Dialogs);

                // No update server here: Check for updates finds the product up to date and says so.
                help.Children[4].Command.Execute(null);
                // Children[4] is Check for updates. The test polls until exactly one shown dialog
                // is recorded, and only then reads it.
                TelemetryTests.WaitFor(() => early.Dialogs.Shown.Count == 1);
                // The message must be the up-to-date string formatted with the product name.
                Assert.Equal(string.Format(Zaldaro.Localization.ZaldaroStrings.UpdateDialog_UpToDate, ProductInfoProvider.ProductName), early.Dialogs.Shown[0].Content);
            }
        }

        [Fact]
        public void DiagnosticsMenuTogglesTheExplorersWhileNoCaseIsOpen()
        {
            // ExplorerDebugStatus.Timeline is static, so its value is captured first. Toggling
            // twice below returns it to this value for later tests.
            var before = ExplorerDebugStatus.Timeline;
            using (var early = new EarlyScope())
                WithFeatures(early, new Dictionary<string, bool> { [ExamineFeatureFlags.DIAGNOSTICS_MENU_FLAG] = true }, () =>
                {
                    using (var app = BuildMenus(early))
                    {
                        // With the diagnostics flag on, Diagnostics is appended after the other
                        // top-level menus.
                        Assert.Equal("Diagnostics", Titles(Menu(app, AppMenusModule.TOP_LEVEL_MENU_KEY)).Last());
                        var diagnostics = Top(app, "Diagnostics");
                        Assert.Equal(new[] { "Reclaim Memory", "Reload Artifacts...", "SQLite tracker", "Message bus tracker", "-", "Load explorers" }, Titles(diagnostics.Children));

                        var explorers = (MenuItemViewModel)diagnostics.Children.Last();
                        Assert.Equal(new[] { "Dashboard", "Artifacts", "Connections", "FileSystem", "MediaExplorer", "EmailExplorer", "Registry", "Timeline", "-", "Check / uncheck all" }, Titles(explorers.Children));

                        // Children[7] is Timeline, counting Dashboard as 0.
                        var timeline = explorers.Children[7];
                        // Each Execute flips the timeline flag: the first call sets it to the
                        // opposite of before, the second sets it back.
                        timeline.Command.Execute(null);
                        Assert.Equal(!before, ExplorerDebugStatus.Timeline);
                        timeline.Command.Execute(null);
                        Assert.Equal(before, ExplorerDebugStatus.Timeline);
                    }
                });
        }

        [Fact]
        public void SimpleKeyBindingsBindTheirKeysToTheirCommands()
        {
            using (var early = new EarlyScope())
            using (var app = BuildMenus(early))
            {
                // The bindings are kept in the order they resolve, which the next assertion fixes.
                var bindings = app.Resolve<IEnumerable<ISimpleKeyBinding>>().ToList();
                Assert.Equal(new[]
                {
                    (Key.O, ModifierKeys.Control), (Key.B, ModifierKeys.Control), (Key.F1, ModifierKeys.None),
                    (Key.Return, ModifierKeys.None), (Key.P, ModifierKeys.Control), (Key.F3, ModifierKeys.None),
                }, bindings.Select(b => (b.Key, b.Modifiers)));
                // bindings[0] is Ctrl+O and must share the open-case view model's OpenCaseCommand
                // object.
                Assert.Same(app.Resolve<IOpenCaseViewModel>().OpenCaseCommand, bindings[0].Command);
                // bindings[2] is F1 and must share the help browser's ShowHelpCommand, the same
                // command as the Documentation menu item.
                Assert.Same(app.Resolve<IHelpBrowserViewModel>().ShowHelpCommand, bindings[2].Command);
                // bindings[5] is F3 and must use the command keyed RegistrySearchCommandKey.
                Assert.Same(app.ResolveKeyed<ICommand>(CommandModule.RegistrySearchCommandKey), bindings[5].Command);
            }
        }
    }
}
