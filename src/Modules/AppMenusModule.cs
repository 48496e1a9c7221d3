/*
 * Builds the main window's menu tree as Autofac registrations. Each menu's items are registered as
 * IMenuItemViewModel singletons under that menu's key, and one parent item per menu is registered
 * under TOP_LEVEL_MENU_KEY. Autofac returns a keyed collection in registration order, so the order
 * of the Register calls is the order in which items appear. CreateTopLevelMenu resolves a key's
 * collection, turns separator view models into null entries and wraps the list in a titled parent.
 * Which items exist is decided once, during Load, from the constructor flags and from feature and
 * licence checks against the initial scope. Commands and view models are resolved lazily, when
 * each singleton is first built.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Autofac;
using RelayCommand = GalaSoft.MvvmLight.CommandWpf.RelayCommand;
using GalaSoft.MvvmLight.Messaging;
using Zaldaro.Analysis.DataProviders.Artifacts;
using Zaldaro.Analysis.DataProviders.Bootstrap;
using Zaldaro.Analysis.DataProviders.Cases;
using Zaldaro.Analysis.DataProviders.Startup;
using Zaldaro.Artifacts.Api;
using Zaldaro.Axiom.Common.Updates.ViewModel;
using Zaldaro.Controls.ViewModels;
using Zaldaro.Controls.ViewModels.CaseOpening;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Controls.ViewModels.MenuBar;
using Zaldaro.Controls.Wpf.AboutAxiom;
using Zaldaro.Controls.Wpf.Dialogs;
using Zaldaro.Debug.MessageBus;
using Zaldaro.Debug.Sqlite;
using Zaldaro.Features;
using Zaldaro.IEF.Examine.Licensing;
using Zaldaro.IEF.Examine.Modules.Contract;
using Zaldaro.IEF.Examine.Properties;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.LocalizationStrings;
using Zaldaro.Messaging;
using Zaldaro.Threading.Tasks;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.MenuBar;
using Zaldaro.ViewModels.MultiItemCards.Profiles.ManageProfiles;
using Zaldaro.ViewModels.MultiItemCards.Tags.ManageTags;
using Zaldaro.ViewModels.QuickTips;
using ExamineLocalizations = Zaldaro.Localization.ExamineStrings;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Registers the application top-level menus.
    /// </summary>
    internal class AppMenusModule : Module
    {
        /// <summary>
        /// Autofac service keys. Every item of a menu is registered as IMenuItemViewModel under
        /// that menu's key, and CreateTopLevelMenu resolves the whole keyed collection.
        /// TOP_LEVEL_MENU_KEY collects the parent item of each menu. HELP_MENU_GUIDE_KEY and
        /// DEBUG_MENU_EXPLORER_KEY hold only the children of the Documentation and Load explorers
        /// submenus, which are themselves registered under HELP_MENU_KEY and DEBUG_MENU_KEY.
        /// </summary>
        public const string TOP_LEVEL_MENU_KEY = "TOP_LEVEL_MENU_KEY";
        public const string FILE_MENU_KEY = "FILE_MENU_KEY";
        public const string TOOL_MENU_KEY = "TOOL_MENU_KEY";
        public const string PROCESS_MENU_KEY = "PROCESS_MENU_KEY";
        public const string HELP_MENU_KEY = "HELP_MENU_KEY";
        public const string HELP_MENU_GUIDE_KEY = "HELP_MENU_GUIDE_KEY";
        public const string LICENSING_MENU_KEY = "LICENSING_MENU_KEY";
        public const string DEBUG_MENU_KEY = "DEBUG_MENU_KEY";
        public const string DEBUG_MENU_EXPLORER_KEY = "DEBUG_MENU_EXPLORER_KEY";

        /// <summary>
        /// The Diagnostics menu title is a literal rather than a localized string, like the titles
        /// of the items inside that menu; the other menus take their titles from
        /// ExamineLocalizations.
        /// </summary>
        public const string DEBUG_MENU_TITLE = "Diagnostics";

        /// <summary>
        /// Automation ids given to the top-level parents through CreateTopLevelMenu. The licensing
        /// id goes on the Licensing submenu inside Help, which is not a top-level item.
        /// </summary>
        public const string AUTOMATION_ID_FILE_MENU = "MainFileMenu";
        public const string AUTOMATION_ID_TOOLS_MENU = "MainToolsMenu";
        public const string AUTOMATION_ID_PROCESS_MENU = "MainProcessMenus";
        public const string AUTOMATION_ID_HELP_MENU = "MainHelpMenu";
        public const string AUTOMATION_ID_DEBUG_MENU = "MainDebugMenu";
        public const string AUTOMATION_ID_LICENSING_MENU = "LicensingMenu";

        /// <summary>
        /// Scope that already exists when this module loads. Load and the builders resolve from it
        /// the services that decide what gets registered, so it must hold IFeatureManager,
        /// IDialogService, IMessageBus, IExamineLicensingManager and the keyed OCR licence feature,
        /// or Resolve throws during Load.
        /// </summary>
        private readonly ILifetimeScope _initialScope;
        /// <summary>
        /// Fixed for the module's lifetime. _isPortableCase is read both while registering and
        /// later, inside the CanExecute of the quick tips, update check and licensing commands.
        /// </summary>
        private readonly bool _isPortableCase;
        private readonly bool _isLawEnforcementFeaturesEnabled;
        private readonly bool _isEmailExplorerEnabled;
        /// <summary>
        /// Assigned inside the Help registration lambdas when those singletons are first resolved,
        /// then read by the commands built there; they stay null until then.
        /// </summary>
        private ICheckForAxiomUpdatesViewModel _checkForUpdatesViewModel;
        private IQuickTipsDialogViewModelFactory _quickTips;

        /// <summary>
        /// Stores the scope and flags only; nothing is resolved until Autofac calls Load.
        /// </summary>
        public AppMenusModule(ILifetimeScope initialScope, bool isLawEnforcementFeaturesEnabled, bool isEmailExplorerEnabled, bool isPortableCase)
        {
            _initialScope = initialScope;
            _isLawEnforcementFeaturesEnabled = isLawEnforcementFeaturesEnabled;
            _isEmailExplorerEnabled = isEmailExplorerEnabled;
            _isPortableCase = isPortableCase;
        }

        /// <summary>
        /// Overridden to add the menu registrations to the container.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            // These come from the initial scope, not from the container being built. The feature
            // flag checks therefore see the state at load time, and the dialog service and message
            // bus captured by command lambdas below are these same instances.
            var featureManager = _initialScope.Resolve<IFeatureManager>();
            var dialogService = _initialScope.Resolve<IDialogService>();
            var messageBus = _initialScope.Resolve<IMessageBus>();

            // Builds out All the Top level Menu Items for the App Menu.
            BuildFileMenu(builder, featureManager);
            // The call order fixes the order of the TOP_LEVEL_MENU_KEY registrations and so the
            // order of the menus: File, Tools, Process, Help, then Diagnostics when its flag is
            // on.
            BuildToolMenu(builder);
            BuildProcessMenu(builder);
            BuildHelpMenu(builder, dialogService);
            // Registers the Licensing submenu under HELP_MENU_KEY after every Help item, so it
            // becomes the last Help entry. The Help parent, registered earlier, reads its keyed
            // collection only when it is resolved, by which point this item is registered.
            BuildLicensingMenu(builder);
            BuildDebugMenu(builder, featureManager, dialogService, messageBus);
        }

        /// <summary>
        /// Runs registration actions sorted by menu title, so a group of items appears
        /// alphabetically in the current UI language even though Autofac keeps registration order.
        /// Sort uses the default string comparer, which compares by current culture. For example,
        /// titles "Tags", "Date", "Profiles" register as Date, Profiles, Tags. An action that
        /// returns without registering keeps its place in the sort but adds nothing. The dictionary
        /// is keyed by title, so two items with equal localized titles make the Add or the
        /// initializer throw.
        /// </summary>
        private static void ExecuteActionsInAlphabeticalOrder(Dictionary<string, System.Action> registrationActionsByMenuItemTitle)
        {
            // The keys are copied to a list before sorting, because a dictionary's key collection
            // cannot be sorted in place; the dictionary is then indexed by each sorted title.
            var menuItemTitles = registrationActionsByMenuItemTitle.Keys.ToList();
            menuItemTitles.Sort();
            foreach (var title in menuItemTitles)
            {
                registrationActionsByMenuItemTitle[title]();
            }
        }

        /// <summary>
        /// Registers the File menu in display order: open and recent cases, refresh, then export,
        /// portable case export, merge case, optional upload to review and merge JSON, then Exit
        /// last. Groups are split by separate separator registrations. The upload item depends on a
        /// feature flag read once here.
        /// </summary>
        private void BuildFileMenu(ContainerBuilder builder, IFeatureManager featureManager)
        {

            builder.Register(c =>
            {
                // The Open item takes the open-case view model's BrowseCaseCommand, resolved when
                // this singleton is first built, and shows Ctrl+O as gesture text.
                var openCaseCommand = c.Resolve<IOpenCaseViewModel>();
                return new MenuItemViewModel(
                    ExamineLocalizations.FileMenu_Command_Open,
                    Properties.Resources.Folder_small,
                    "Ctrl+O",
                    openCaseCommand.BrowseCaseCommand,
                    automationId: "MainMenuOpen");
            }).Keyed<IMenuItemViewModel>(FILE_MENU_KEY).SingleInstance();

            // Built from three resolved services. It receives OpenCaseCommand, which is a
            // different command from the BrowseCaseCommand used by the Open item.
            builder.Register(c =>
            {
                var openCaseCommand = c.Resolve<IOpenCaseViewModel>();
                var messageBus = c.Resolve<IMessageBus>();
                var runner = c.Resolve<IEventHandlerRunner>();
                return new Zaldaro.ViewModels.OpenCase.RecentCasesMenuViewModel(openCaseCommand.OpenCaseCommand
                    , messageBus
                    , runner);
            }).Keyed<IMenuItemViewModel>(FILE_MENU_KEY).SingleInstance();

            // Separator for the File Menu
            builder.Register(c => new SeparatorMenuItemViewModel()).Keyed<IMenuItemViewModel>(FILE_MENU_KEY).SingleInstance();

            // RegisterType lets Autofac pick the MenuItemViewModel constructor. Named parameters
            // supply the title and automation id, and the predicate parameter gives any
            // constructor parameter of type ICommand the command resolved by the string key.
            builder.RegisterType<MenuItemViewModel>()
                .Keyed<IMenuItemViewModel>(FILE_MENU_KEY)
                .WithParameter("title", ExamineLocalizations.FileMenu_Command_RefreshCase)
                .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                    (pi, ctx) => ctx.ResolveKeyed<ICommand>("RefreshCaseCommandKey"))
                .WithParameter("automationId", "RefreshCase")
                .SingleInstance();

            // Separator for the File Menu
            builder.Register(c => new SeparatorMenuItemViewModel()).Keyed<IMenuItemViewModel>(FILE_MENU_KEY).SingleInstance();

            // Both export entries resolve their commands by CommandModule.ExportCommandType keys.
            // If nothing is registered under such a key, ResolveKeyed throws when the File menu is
            // first built.
            builder.RegisterType<MenuItemViewModel>()
               .Keyed<IMenuItemViewModel>(FILE_MENU_KEY)
               .WithParameter("title", ExamineLocalizations.ArtifactFooter_Button_Export)
               .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                   (pi, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ExportCommandType.TriggerArtifactExport))
               .WithParameter("automationId", "MainMenuExport")
               .SingleInstance();

            builder.RegisterType<MenuItemViewModel>()
               .Keyed<IMenuItemViewModel>(FILE_MENU_KEY)
               .WithParameter("title", ExamineLocalizations.ArtifactFooter_Button_Export_PortableCase)
               .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                   (pi, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ExportCommandType.PortableCase))
               .WithParameter("automationId", "MainMenuPortableCase")
               .SingleInstance();

            // The merge items resolve their commands by string keys, which must match the keys
            // used where those commands are registered.
            builder.RegisterType<MenuItemViewModel>()
                .Keyed<IMenuItemViewModel>(FILE_MENU_KEY)
                .WithParameter("title", ExamineLocalizations.FileMenu_Command_MergeCase)
                .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand), (pi, ctx) => ctx.ResolveKeyed<ICommand>("MergeCaseCommandKey"))
                .WithParameter("automationId", "MainMenuMergeCase")
                .SingleInstance();

            // Read during Load. Enabling the flag afterwards does not add the entry, because the
            // registration either exists in the container or does not.
            if (featureManager[ExamineFeatureFlags.UPLOAD_TO_REVIEW_FEATURE].Enabled)
            {
                builder.RegisterType<MenuItemViewModel>()
                   .Keyed<IMenuItemViewModel>(FILE_MENU_KEY)
                   .WithParameter("title", ExamineLocalizations.FileMenu_Command_UploadToReview)
                   .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                       (pi, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ExportCommandType.ArtifactTypeReviewExport))
                   .WithParameter("automationId", "MainMenuUploadToReview")
                   .SingleInstance();
            }

            builder.RegisterType<MenuItemViewModel>()
                .Keyed<IMenuItemViewModel>(FILE_MENU_KEY)
                .WithParameter("title", ExamineLocalizations.FileMenu_Command_MergeJson)
                .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand), (pi, ctx) => ctx.ResolveKeyed<ICommand>("MergeMetadataCommandKey"))
                .WithParameter("automationId", "MainMenuMergeMetadata")
                .SingleInstance();

            // Separator for the File Menu
            builder.Register(c => new SeparatorMenuItemViewModel()).Keyed<IMenuItemViewModel>(FILE_MENU_KEY).SingleInstance();

            // This should always be at the very end and have no Seperator after it
            builder.Register(c => new MenuItemViewModel(ExamineLocalizations.FileMenu_Command_Exit, null, "Alt+F4",
                    new Zaldaro.Controls.ViewModels.RelayCommand(() => { Messenger.Default.Send(new CloseAppEvent()); }),
                    automationId: "MainMenuExit"))
                .Keyed<IMenuItemViewModel>(FILE_MENU_KEY).SingleInstance();

            // Defines the File Menu Top Level Text, Automation Id and automates the creation of the MenuItem on our main Window's Menu.
            builder.Register(c => CreateTopLevelMenu(c, FILE_MENU_KEY, ExamineLocalizations.FileMenu_Command_File, AUTOMATION_ID_FILE_MENU))
                .Keyed<IMenuItemViewModel>(TOP_LEVEL_MENU_KEY).SingleInstance();
        }

        /// <summary>
        /// Registers the Tools menu as alphabetically sorted groups divided by separators: the
        /// manage items, one or more groups of build jobs, then Settings. Build items are added to
        /// one shared dictionary and flushed in batches, so the place where a flush happens decides
        /// which items share a group.
        /// </summary>
        private void BuildToolMenu(ContainerBuilder builder)
        {

            // Manage items, one action per title. The keywords and media category actions can
            // return without registering; their titles still take part in the sort but add no
            // item.
            var actionByControlTitle = new Dictionary<string, System.Action>
            {
                {
                    ExamineLocalizations.FileMenu_Command_ManageTags,
                    () => builder.RegisterType<MenuItemViewModel>()
                        .Keyed<IMenuItemViewModel>(TOOL_MENU_KEY)
                        .WithParameter("title", ExamineLocalizations.FileMenu_Command_ManageTags)
                        .WithParameter("inputGestureText", "Ctrl+B")
                        .WithParameter(new TypedParameter(typeof(System.Drawing.Bitmap), null))
                        .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                            (pi, ctx) => ctx.Resolve<IManageTagsCommand>())
                        .WithParameter("children", null)
                        .WithParameter("automationId", "ToolsMenuManageTags")
                        .SingleInstance()
                },
                {
                    ExamineLocalizations.FileMenu_Command_ManageProfiles,
                    () => builder.RegisterType<MenuItemViewModel>()
                        .Keyed<IMenuItemViewModel>(TOOL_MENU_KEY)
                        .WithParameter("title", ExamineLocalizations.FileMenu_Command_ManageProfiles)
                        .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand), (pi, ctx) => ctx.Resolve<IManageProfilesCommand>())
                        .WithParameter("automationId", "ToolsMenuManageProfiles")
                        .SingleInstance()
                },
                {
                    ExamineLocalizations.FileMenu_Command_ManageKeywords,
                    () =>
                    {
                        // Portable cases get no keyword manager entry.
                        if (_isPortableCase)
                            return;
                        builder.RegisterType<MenuItemViewModel>()
                            .Keyed<IMenuItemViewModel>(TOOL_MENU_KEY)
                            .WithParameter("title", ExamineLocalizations.FileMenu_Command_ManageKeywords)
                            .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                                (pi, ctx) => ctx.Resolve<Zaldaro.ViewModels.Keywords.ManageKeywords.IManageKeywordsCommand>())
                            .WithParameter("automationId", "ToolsMenuManageKeywords")
                            .SingleInstance();
                    }
                },
                {
                    ExamineLocalizations.FileMenu_Command_ManageMediaCategories,
                    () =>
                    {
                        // The media categories entry exists only with law enforcement features.
                        if (!_isLawEnforcementFeaturesEnabled)
                            return;
                        builder.RegisterType<MenuItemViewModel>()
                            .Keyed<IMenuItemViewModel>(TOOL_MENU_KEY)
                            .WithParameter("title", ExamineLocalizations.FileMenu_Command_ManageMediaCategories)
                            .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                                (pi, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.ManageSettingsCommandType.MediaCategories))
                            .WithParameter("automationId", "ToolsMenuManageMediaCategories")
                            .SingleInstance();
                    }
                },
                {
                    ExamineLocalizations.FileMenu_Command_ManageDateTime,
                    () => builder.RegisterType<MenuItemViewModel>()
                        .Keyed<IMenuItemViewModel>(TOOL_MENU_KEY)
                        .WithParameter("title", ExamineLocalizations.FileMenu_Command_ManageDateTime)
                        .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                            (pi, ctx) => ctx.Resolve<Zaldaro.ViewModels.DateTimeFormat.IManageDateTimeFormatCommand>())
                        .WithParameter("automationId", "ToolsMenuManageDateTimeFormat")
                        .SingleInstance()
                },
                {
                    ExamineLocalizations.ManageExportTemplate_Title,
                    () => builder.RegisterType<MenuItemViewModel>()
                        .Keyed<IMenuItemViewModel>(TOOL_MENU_KEY)
                        .WithParameter("title", ExamineLocalizations.ManageExportTemplate_Title)
                        .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                            (pi, ctx) => ctx.ResolveOptional<Zaldaro.ViewModels.Commands.IManageExportTemplatesCommand>())
                        .WithParameter("automationId", "ToolsMenuManageExportTemplates")
                        .SingleInstance()
                },
                {
                    ExamineLocalizations.SavedFilter_ManageSavedFilters_Title,
                    () => builder.RegisterType<MenuItemViewModel>()
                        .Keyed<IMenuItemViewModel>(TOOL_MENU_KEY)
                        .WithParameter("title", ExamineLocalizations.SavedFilter_ManageSavedFilters_Title)
                        .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                            (pi, ctx) => ctx.ResolveKeyed<ICommand>("ManageSavedFiltersCommandKey"))
                        .WithParameter("automationId", "ToolsMenuIManageSavedFilters")
                        .WithParameter("hideIfDisabled", (System.Func<bool>) (() => true))
                        .SingleInstance()
                }
            };

            // First flush: the manage group is sorted and registered, and the dictionary is
            // emptied so that it can collect the build jobs.
            ExecuteActionsInAlphabeticalOrder(actionByControlTitle);
            actionByControlTitle.Clear();

            // Separator between the manage group and the build jobs.
            builder.Register(c => new SeparatorMenuItemViewModel()).Keyed<IMenuItemViewModel>(TOOL_MENU_KEY).SingleInstance();

            // Register all the "Build" commands

            actionByControlTitle.Add
            (
                ExamineLocalizations.FileMenu_Command_TimelineBuildingJob,
                () => builder.RegisterType<MenuItemViewModel>()
                    .Keyed<IMenuItemViewModel>(TOOL_MENU_KEY)
                    .WithParameter("title", ExamineLocalizations.FileMenu_Command_TimelineBuildingJob)
                    .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                        (pi, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.BuildCommandType.Timeline))
                    .WithParameter("automationId", "ToolsMenuBuildTimeline")
                    .SingleInstance()
            );

            actionByControlTitle.Add
            (
                ExamineLocalizations.FileMenu_Command_RelationshipBuildingJob,
                () => builder.RegisterType<MenuItemViewModel>()
                    .Keyed<IMenuItemViewModel>(TOOL_MENU_KEY)
                    .WithParameter("title", ExamineLocalizations.FileMenu_Command_RelationshipBuildingJob)
                    .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                        (pi, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.BuildCommandType.Relationships))
                    .WithParameter("automationId", "ToolsMenuBuildRelationships")
                    .SingleInstance()
            );

            actionByControlTitle.Add
            (
                ExamineLocalizations.FileMenu_Command_CoordinatesTableJob,
                () => builder.RegisterType<MenuItemViewModel>()
                    .Keyed<IMenuItemViewModel>(TOOL_MENU_KEY)
                    .WithParameter("title", ExamineLocalizations.FileMenu_Command_CoordinatesTableJob)
                    .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                        (pi, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.BuildCommandType.CoordinatesTable))
                    .WithParameter("automationId", "ToolsMenuBuildCoordinates")
                    .SingleInstance()
            );

            // The email explorer job closes the first build group. When it is added, timeline,
            // relationships, coordinates and email explorer are sorted together and followed by a
            // separator. Otherwise those three stay in the dictionary and join the next flush.
            if (_isEmailExplorerEnabled && !_isPortableCase)
            {
                actionByControlTitle.Add
                (
                    ExamineLocalizations.FileMenu_Command_EmailExplorerBuildingJob,
                    () => builder.RegisterType<MenuItemViewModel>()
                        .Keyed<IMenuItemViewModel>(TOOL_MENU_KEY)
                        .WithParameter("title", ExamineLocalizations.FileMenu_Command_EmailExplorerBuildingJob)
                        .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                            (pi, ctx) => ctx.Resolve<Zaldaro.ViewModels.Commands.IBuildEmailExplorerCommand>())
                        .WithParameter("automationId", "ToolsMenuBuildEmailExplorer")
                        .SingleInstance()
                );

                ExecuteActionsInAlphabeticalOrder(actionByControlTitle);
                actionByControlTitle.Clear();

                builder.Register(c => new SeparatorMenuItemViewModel()).Keyed<IMenuItemViewModel>(TOOL_MENU_KEY).SingleInstance();

            }

            // Media explorer is not flushed here. It sorts with find-similar at the next flush,
            // or, for portable cases, with everything still pending at the final flush.
            if (_isLawEnforcementFeaturesEnabled)
            {
                actionByControlTitle.Add
                (
                    ExamineLocalizations.FileMenu_Command_MediaExplorerBuildingJob,
                    () => builder.RegisterType<MenuItemViewModel>()
                        .Keyed<IMenuItemViewModel>(TOOL_MENU_KEY)
                        .WithParameter("title", ExamineLocalizations.FileMenu_Command_MediaExplorerBuildingJob)
                        .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                            (pi, ctx) => ctx.ResolveKeyed<ICommand>(CommandModule.BuildCommandType.MediaExplorer))
                        .WithParameter("automationId", "ToolsMenuBuildMediaExplorer")
                        .SingleInstance()
                );
            }

            // Example, non-portable with email explorer and law enforcement: the groups are
            // timeline, relationships, coordinates, email; then media explorer and find similar;
            // then find similar with file; then Settings. For a portable case with law
            // enforcement, timeline, relationships, coordinates and media explorer all land in the
            // single final flush.
            if (!_isPortableCase)
            {
                actionByControlTitle.Add(
                        ExamineLocalizations.FileMenu_Command_FindSimilarBuildingJob,
                        () => builder.RegisterType<MenuItemViewModel>()
                            .Keyed<IMenuItemViewModel>(TOOL_MENU_KEY)
                            .WithParameter("title", ExamineLocalizations.FileMenu_Command_FindSimilarBuildingJob)
                            .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                                (pi, ctx) => ctx.ResolveKeyed<ICommand>("BuildFindSimilarNoCbir"))
                            .WithParameter("automationId", "ToolsMenuBuildFindSimilar")
                            .SingleInstance()
                    );

                // Flushes find-similar together with any pending build jobs, including media
                // explorer when it was added.
                ExecuteActionsInAlphabeticalOrder(actionByControlTitle);
                actionByControlTitle.Clear();
                builder.Register(c => new SeparatorMenuItemViewModel()).Keyed<IMenuItemViewModel>(TOOL_MENU_KEY).SingleInstance();
                
                // Added after the flush, so find-similar-with-file is alone in the group
                // registered by the final flush.
                actionByControlTitle.Add(
                    ExamineLocalizations.FileMenu_Command_FindSimilarWithFile,
                    () => builder.RegisterType<MenuItemViewModel>()
                        .Keyed<IMenuItemViewModel>(TOOL_MENU_KEY)
                        .WithParameter("title", ExamineLocalizations.FileMenu_Command_FindSimilarWithFile)
                        .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                            (pi, ctx) => ctx.ResolveKeyed<ICommand>("FindSimilarExternalImageCommand"))
                        .WithParameter("automationId", "ToolsMenuFindSimilarWithFile")
                        .SingleInstance()
                );

            }

            // Final flush. In every path the dictionary holds at least one item here: the build
            // jobs for portable cases, or find-similar-with-file otherwise.
            ExecuteActionsInAlphabeticalOrder(actionByControlTitle);
            actionByControlTitle.Clear();
            builder.Register(c => new SeparatorMenuItemViewModel()).Keyed<IMenuItemViewModel>(TOOL_MENU_KEY).SingleInstance();

            // Registered outside any sorted group, so Settings is always the last Tools entry,
            // below the final separator.
            builder.RegisterType<MenuItemViewModel>()
                .Keyed<IMenuItemViewModel>(TOOL_MENU_KEY)
                .WithParameter("title", ExamineLocalizations.FileMenu_Command_Settings)
                .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                    (pi, ctx) => ctx.Resolve<Zaldaro.ViewModels.Settings.ISettingsCommand>())
                .WithParameter("automationId", "MainSettingsMenu")
                .SingleInstance();

            builder.Register(c => CreateTopLevelMenu(c, TOOL_MENU_KEY,
                    ExamineLocalizations.FileMenu_Command_Tools,
                    AUTOMATION_ID_TOOLS_MENU))
                .Keyed<IMenuItemViewModel>(TOP_LEVEL_MENU_KEY).SingleInstance();
        }

        /// <summary>
        /// Registers the Process menu in a fixed order: add and remove evidence, a separator,
        /// reprocessing, keyword import and the optional OCR and law enforcement items, another
        /// separator, then the two classifier jobs. The OCR licence and the law enforcement flag
        /// are both checked once, here.
        /// </summary>
        private void BuildProcessMenu(ContainerBuilder builder)
        {
            builder.RegisterType<MenuItemViewModel>()
                .Keyed<IMenuItemViewModel>(PROCESS_MENU_KEY)
                .WithParameter("title", ExamineLocalizations.FileMenu_Command_AddNewEvidenceToCase)
                .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                    (pi, ctx) => ctx.ResolveKeyed<ICommand>("AddNewEvidenceCommandKey"))
                .WithParameter("automationId", "ProcessMenuAddEvidence")
                .WithParameter((pi, ctx) => pi.ParameterType == typeof(System.Func<bool>),
                    (pi, ctx) =>
                    {
                        // The feature is resolved once, when the item is built. The returned Func
                        // reads Enabled on every call, so later changes to the feature's state are
                        // seen. Any constructor parameter of type Func<bool> receives this
                        // delegate.
                        var standaloneExamine = ctx.ResolveKeyed<Zaldaro.Features.IFeature>("StandaloneExamineFeature");
                        return (System.Func<bool>) (() => standaloneExamine.Enabled);
                    })
                .SingleInstance();

            builder.RegisterType<MenuItemViewModel>()
                .Keyed<IMenuItemViewModel>(PROCESS_MENU_KEY)
                .WithParameter("title", ExamineLocalizations.RemoveEvidence_Menu_Title)
                .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                    (pi, ctx) => ctx.ResolveKeyed<ICommand>(JobsModule.JobTypeKeys.RemoveEvidenceJobKey))
                .WithParameter("automationId", "ProcessMenuRemoveEvidence")
                .WithParameter((pi, ctx) => pi.ParameterType == typeof(System.Func<bool>),
                    (pi, ctx) =>
                    {
                        // Same pattern as the add evidence item: a delegate reading the
                        // StandaloneExamineFeature's Enabled value on each call.
                        var standaloneExamine = ctx.ResolveKeyed<Zaldaro.Features.IFeature>("StandaloneExamineFeature");
                        return (System.Func<bool>) (() => standaloneExamine.Enabled);
                    })
                .SingleInstance();
            builder.Register(c => new SeparatorMenuItemViewModel()).Keyed<IMenuItemViewModel>(PROCESS_MENU_KEY).SingleInstance();

            builder.RegisterType<MenuItemViewModel>()
                .Keyed<IMenuItemViewModel>(PROCESS_MENU_KEY)
                .WithParameter("title", ExamineLocalizations.PostProcessing_Cpp_Title)
                .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                    (pi, ctx) =>
                    {
                        // The CPP command is created by a factory rather than resolved directly,
                        // once, when this singleton is first built.
                        var factory = ctx.Resolve<Zaldaro.ViewModels.Commands.IReprocessCaseCommandFactory>();
                        return factory.CreateCppCommand();
                    })
                .WithParameter("automationId", "ProcessMenuCpp")
                .SingleInstance();

            // The keyword import command is resolved by interface, unlike most Process items,
            // which use string keys.
            builder.RegisterType<MenuItemViewModel>()
                .Keyed<IMenuItemViewModel>(PROCESS_MENU_KEY)
                .WithParameter("title", ExamineLocalizations.PostProcessing_KeywordsDialog_Title)
                .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                    (pi, ctx) => ctx.Resolve<Zaldaro.ViewModels.Keywords.ManageKeywords.IImportKeywordsCommand>())
                .WithParameter("automationId", "ProcessMenuAddKeywordsToCase")
                .SingleInstance();

            // The licence check runs against the initial scope during Load. The OCR item is
            // registered only if the feature is licensed at that moment.
            if (_initialScope.ResolveKeyed<Zaldaro.Licensing.Interfaces.IFeature>("ZaldaroOCRFeatureKey").IsLicensed)
            {
                builder.RegisterType<MenuItemViewModel>()
                    .Keyed<IMenuItemViewModel>(PROCESS_MENU_KEY)
                    .WithParameter("title", ExamineLocalizations.FileMenu_Command_Ocr)
                    .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                        (pi, ctx) => ctx.ResolveKeyed<ICommand>("ExtractTextFromImagesCommandKey"))
                    .WithParameter("automationId", "ProcessMenuExtractTextFromImages")
                    .SingleInstance();
            }

            // The three items in this block exist only with law enforcement features and sit
            // between the OCR item and the separator.
            if (_isLawEnforcementFeaturesEnabled)
            {
                builder.RegisterType<MenuItemViewModel>()
                    .Keyed<IMenuItemViewModel>(PROCESS_MENU_KEY)
                    .WithParameter("title", ExamineLocalizations.FileMenu_Command_AddProjectVicToCase)
                    .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                        (pi, ctx) => ctx.ResolveKeyed<ICommand>("AddProjectVicCommandKey"))
                    .WithParameter("automationId", "ProcessMenuAddProjecVic")
                    .SingleInstance();

                builder.RegisterType<MenuItemViewModel>()
                    .Keyed<IMenuItemViewModel>(PROCESS_MENU_KEY)
                    .WithParameter("title", ExamineLocalizations.MediaCategories_ProcessMenu_Title)
                    .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                        (pi, ctx) => ctx.ResolveKeyed<ICommand>("UpdateHashSetsCommandKey"))
                    .WithParameter("automationId", "ProcessMenuUpdateMediaCategorizationHashsets")
                    .SingleInstance();

                builder.RegisterType<MenuItemViewModel>()
                    .Keyed<IMenuItemViewModel>(PROCESS_MENU_KEY)
                    .WithParameter("title", ExamineLocalizations.FileMenu_Command_AddCPSToCase)
                    .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                        (pi, ctx) => ctx.ResolveKeyed<ICommand>("RunCpsAnalysisCommandKey"))
                    .WithParameter("automationId", "ProcessMenuCPS")
                    .SingleInstance();
            }


            builder.Register(c => new SeparatorMenuItemViewModel()).Keyed<IMenuItemViewModel>(PROCESS_MENU_KEY).SingleInstance();

            // The classifier jobs are always registered, below the last separator, so the Process
            // menu is never empty.
            builder.RegisterType<MenuItemViewModel>()
                .Keyed<IMenuItemViewModel>(PROCESS_MENU_KEY)
                .WithParameter("title", ExamineLocalizations.FileMenu_Command_ChatClassifiersJobs)
                .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                    (pi, ctx) => ctx.ResolveKeyed<ICommand>("RunChatClassifiersCommandKey"))
                .WithParameter("automationId", "ProcessMenuRunChatClassifiers")
                .SingleInstance();

            builder.RegisterType<MenuItemViewModel>()
                .Keyed<IMenuItemViewModel>(PROCESS_MENU_KEY)
                .WithParameter("title", ExamineLocalizations.FileMenu_Command_PictureClassifiersJobs)
                .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                    (pi, ctx) => ctx.ResolveKeyed<ICommand>("RunPictureClassifiersCommandKey"))
                .WithParameter("automationId", "ProcessMenuRunPictureClassifiers")
                .SingleInstance();

            // Process always has items, so CreateTopLevelMenu returns a parent here.
            builder.Register(c => CreateTopLevelMenu(c, PROCESS_MENU_KEY, ExamineLocalizations.FileMenu_Command_Process, AUTOMATION_ID_PROCESS_MENU))
                .Keyed<IMenuItemViewModel>(TOP_LEVEL_MENU_KEY).SingleInstance();
        }

        /// <summary>
        /// Registers the Help items: Documentation with its two guide children, quick tips, log
        /// collection, About and update check. The Licensing submenu is appended later by
        /// BuildLicensingMenu.
        /// </summary>
        private void BuildHelpMenu(ContainerBuilder builder, IDialogService dialogService)
        {
            // Guide items go under HELP_MENU_GUIDE_KEY rather than HELP_MENU_KEY, so they appear
            // only as children of Documentation.
            builder.Register(c =>
            {
                var viewModel = c.Resolve<Zaldaro.ViewModels.Help.IHelpBrowserViewModel>();
                // Shows F1 as gesture text. The same ShowHelpCommand is also given to the
                // Documentation parent.
                return new MenuItemViewModel(ExamineLocalizations.HelpMenu_Command_ShowUserGuide, command: viewModel.ShowHelpCommand, inputGestureText: "F1");
            }).Keyed<IMenuItemViewModel>(HELP_MENU_GUIDE_KEY).SingleInstance();

            builder.Register(c =>
            {
                var viewModel = c.Resolve<Zaldaro.ViewModels.Help.IHelpBrowserViewModel>();
                return new MenuItemViewModel(ExamineLocalizations.HelpMenu_Command_ShowReferenceGuide, command: viewModel.ShowArtifactsReferenceGuideCommand);
            }).Keyed<IMenuItemViewModel>(HELP_MENU_GUIDE_KEY).SingleInstance();

            // Help Menu should appear before Licensing Menu
            builder.Register(c =>
            {
                var viewModel = c.Resolve<Zaldaro.ViewModels.Help.IHelpBrowserViewModel>();
                // Resolving the guide collection builds both guide singletons in registration
                // order: user guide, then reference guide.
                var guideSubItemCollection = c.ResolveKeyed<IEnumerable<IMenuItemViewModel>>(HELP_MENU_GUIDE_KEY).ToList();
                return  new MenuItemViewModel(ExamineLocalizations.HelpMenu_Command_Documentation, command: viewModel.ShowHelpCommand, children: guideSubItemCollection, automationId: "HelpMenuDocumentation");
            }).Keyed<IMenuItemViewModel>(HELP_MENU_KEY).SingleInstance();

            builder.Register(c =>
            {
                // Kept in a field so that the command lambda can read it. The assignment happens
                // only when the quick tips item is first resolved.
                _quickTips = c.Resolve<IQuickTipsDialogViewModelFactory>();
                // CanExecute is false for portable cases, so the command cannot run there even
                // though the entry is still registered.
                var quickTipsCommand = new RelayCommand(() =>
                {
                    var dialogViewModel = _quickTips.Create();
                    // The factory can return null, and in that case no dialog is shown.
                    if (dialogViewModel == null)
                    {
                        return;
                    }
                    // Uses the dialog service captured from the initial scope in Load, not one
                    // resolved from c.
                    dialogService.ShowDialog(dialogViewModel, true);
                }, () => !_isPortableCase);

                return new MenuItemViewModel(ExamineLocalizations.HelpMenu_Command_QuickTips, command: quickTipsCommand);

            }).Keyed<IMenuItemViewModel>(HELP_MENU_KEY).SingleInstance();

            builder.Register(c =>
            {
                // The log collection command is keyed by a LoggingModule enum value and must be
                // registered under that key.
                var collectLogsCommand = c.ResolveKeyed<ICommand>(LoggingModule.LicensingCommandType.CollectLogsCommand);
                return new MenuItemViewModel(ExamineLocalizations.HelpMenu_Command_Collect_Logs, command: collectLogsCommand, automationId: "CollectLogsMenu");

            }).Keyed<IMenuItemViewModel>(HELP_MENU_KEY).SingleInstance();

            builder.Register(c =>
            {
                var exeDirectoryProvider = c.Resolve<IExeDirectoryProvider>();
                var axiomInformationProvider = c.Resolve<IExamineAssemblyInformationProvider>();
                // The About view model is created here from the exe directory and version rather
                // than resolved, and the item keeps only its ShowAboutWindowCommand.
                var aboutViewModel = new AboutViewModel(dialogService, exeDirectoryProvider.ExeDirectory, axiomInformationProvider.Version);
                var aboutCommand = aboutViewModel.ShowAboutWindowCommand;
                return new MenuItemViewModel(Localization.EngineStrings.IEF_Help_Menu_About_Window_Option, command: aboutCommand, automationId: "AboutMenu");
            }).Keyed<IMenuItemViewModel>(HELP_MENU_KEY).SingleInstance();

            builder.Register(c =>
            {
                // Same field pattern as quick tips. The dialog is shown with an empty completion
                // callback, and the command is disabled for portable cases.
                _checkForUpdatesViewModel = c.Resolve<ICheckForAxiomUpdatesViewModel>();
                var command = new RelayCommand(() =>
                {
                    _checkForUpdatesViewModel.ShowDialog(() =>{});
                }, () => !_isPortableCase);

                return new MenuItemViewModel(Localization.EngineStrings.IEF_CheckForUpdates, command: command, automationId: "CheckUpdatesMenu");
            }).Keyed<IMenuItemViewModel>(HELP_MENU_KEY).SingleInstance();

            // Defines the Help Menu Top Level Text, Automation Id and automates the creation of the MenuItem on our main Window's Menu.
            builder.Register(c => CreateTopLevelMenu(c, HELP_MENU_KEY, ExamineLocalizations.HelpMenu_Command_Help, AUTOMATION_ID_HELP_MENU))
                .Keyed<IMenuItemViewModel>(TOP_LEVEL_MENU_KEY).SingleInstance();
        }

        /// <summary>
        /// Registers eight licence type entries under LICENSING_MENU_KEY and a Licensing submenu
        /// holding them under HELP_MENU_KEY. licensingManager is resolved from the initial scope
        /// during Load and captured by every entry.
        /// </summary>
        private void BuildLicensingMenu(ContainerBuilder builder)
        {
            var licensingManager = _initialScope.Resolve<IExamineLicensingManager>();


            // Runs nothing. It supplies a CanExecute that is false for portable cases to the
            // Licensing parent.
            var licensingCommand = new RelayCommand(() => {}, () => !_isPortableCase);
            
            // CLS, machine and dongle activation code launch the gatekeeper command with no
            // parameter. Dongle file, read-only dongle, network and trial send true to the
            // licensing dialog command, and LLS sends true to the gatekeeper command.
            builder.Register(c => new MenuItemViewModel(Localization.ZaldaroStrings.LicenseType_CLS, command: licensingManager.LaunchGatekeeperCommand, automationId: "MenuItem_Help_Licensing_Cls")).Keyed<IMenuItemViewModel>(LICENSING_MENU_KEY).SingleInstance();
            builder.Register(c => new MenuItemViewModel(Localization.ZaldaroStrings.LicenseType_Machine, command: licensingManager.LaunchGatekeeperCommand, automationId: "MenuItem_Help_Licensing_Machine")).Keyed<IMenuItemViewModel>(LICENSING_MENU_KEY).SingleInstance();
            builder.Register(c => new MenuItemViewModel(Localization.ZaldaroStrings.LicenseType_Dongle_ActivationCode, command: licensingManager.LaunchGatekeeperCommand, automationId: "MenuItem_Help_Licensing_DongleActivationCode")).Keyed<IMenuItemViewModel>(LICENSING_MENU_KEY).SingleInstance();
            builder.Register(c => new MenuItemViewModel(Localization.ZaldaroStrings.LicenseType_Dongle_BinFile, command: licensingManager.ShowLicensingDialogCommand, commandParameter: true, automationId: "MenuItem_Help_Licensing_DongleBinFile")).Keyed<IMenuItemViewModel>(LICENSING_MENU_KEY).SingleInstance();
            builder.Register(c => new MenuItemViewModel(Localization.ZaldaroStrings.LicenseType_ReadOnlyDongle, command: licensingManager.ShowLicensingDialogCommand, commandParameter: true, automationId: "MenuItem_Help_Licensing_ReadOnlyDongle")).Keyed<IMenuItemViewModel>(LICENSING_MENU_KEY).SingleInstance();
            builder.Register(c => new MenuItemViewModel(Localization.ZaldaroStrings.LicenseType_LLS, command: licensingManager.LaunchGatekeeperCommand, commandParameter: true, automationId: "MenuItem_Help_Licensing_LLS")).Keyed<IMenuItemViewModel>(LICENSING_MENU_KEY).SingleInstance();
            builder.Register(c => new MenuItemViewModel(Localization.ZaldaroStrings.LicenseType_Network, command: licensingManager.ShowLicensingDialogCommand, commandParameter: true, automationId: "MenuItem_Help_Licensing_Network")).Keyed<IMenuItemViewModel>(LICENSING_MENU_KEY).SingleInstance();
            builder.Register(c => new MenuItemViewModel(Localization.ZaldaroStrings.LicenseType_Trial, command: licensingManager.ShowLicensingDialogCommand, commandParameter: true, automationId: "MenuItem_Help_Licensing_Trial")).Keyed<IMenuItemViewModel>(LICENSING_MENU_KEY).SingleInstance();
            // Positional arguments follow the same order as the Open item (title, image, gesture
            // text, command), then the child list. Resolving the keyed list builds the eight
            // entries in registration order.
            builder.Register(c => new MenuItemViewModel(ExamineLocalizations.HelpMenu_Command_Licensing, null, null, licensingCommand, c.ResolveKeyed<IEnumerable<IMenuItemViewModel>>(LICENSING_MENU_KEY).ToList(),
                    automationId: AUTOMATION_ID_LICENSING_MENU))
                .Keyed<IMenuItemViewModel>(HELP_MENU_KEY).SingleInstance();
        }

        /// <summary>
        /// Registers the Diagnostics menu only when its feature flag is on at load time. Otherwise
        /// no DEBUG_MENU_KEY item and no top-level entry are registered. Items in order: reclaim
        /// memory, reload artifacts, two tracker entries, a separator, then the Load explorers
        /// submenu.
        /// </summary>
        private void BuildDebugMenu(ContainerBuilder builder, IFeatureManager featureManager, IDialogService dialogService, IMessageBus messageBus)
        {
            bool showDebugMenu = featureManager[ExamineFeatureFlags.DIAGNOSTICS_MENU_FLAG].Enabled;
            if (!showDebugMenu)
            {
                return;
            }

            builder.RegisterType<MenuItemViewModel>()
                .Keyed<IMenuItemViewModel>(DEBUG_MENU_KEY)
                .WithParameter("title", "Reclaim Memory")
                .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                    (pi, ctx) => new Zaldaro.Controls.ViewModels.RelayCommand(() =>
                    {
                        // Collect queues objects that have finalizers, and waiting lets those
                        // finalizers run before the command returns.
                        System.GC.Collect();
                        System.GC.WaitForPendingFinalizers();
                    }))
            .WithParameter("automationId", System.String.Empty)
            .SingleInstance();

            // A new path browser is created on every run, starting at the process's current
            // directory, so no previously chosen folder is remembered.
            builder.RegisterType<MenuItemViewModel>()
                .Keyed<IMenuItemViewModel>(DEBUG_MENU_KEY)
                .WithParameter("title", "Reload Artifacts...")
                .WithParameter((pi, ctx) => pi.ParameterType == typeof(ICommand),
                    (pi, ctx) => new Zaldaro.Controls.ViewModels.RelayCommand(() =>
                    {
                        PathBrowserViewModel pathBrowserViewModel = new PathBrowserViewModel() { Multiselect = false, Path = System.Environment.CurrentDirectory };
                        dialogService.ShowFolderSelectDialog(pathBrowserViewModel);
                        // Only an OK result publishes the reload request, which carries the chosen
                        // path and null as its second argument.
                        if (pathBrowserViewModel.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            // Published on the IMessageBus captured from the initial scope, with
                            // the module as sender.
                            messageBus.Publish(
                                this, new RequestArtifactsReloadEventArgs(pathBrowserViewModel.Path, null));
                        }
                    }))
                .WithParameter("automationId", System.String.Empty)
                .SingleInstance();

            // The registrar's CancellationToken parameter comes from the keyed root cancellation
            // token source. The string predicate matches by type alone, so every string
            // constructor parameter receives the product name.
            builder.RegisterType<SqliteTrackerMenuRegistrar>().As<ISqliteTrackerMenuRegistrar>()
                .WithParameter(
                    (pi, ctx) => pi.ParameterType == typeof(System.Threading.CancellationToken),
                    (pi, ctx) =>
                    {
                        var cancellationTokenSource =
                            ctx.ResolveKeyed<ICancellationTokenSource>("rootCancellationTokenSource");
                        return cancellationTokenSource.Token.Token;
                    }
                    )
                .WithParameter(
                    (pi, ctx) => pi.ParameterType == typeof(string),
                    (pi, ctx) => Localization.ExamineStrings.Global_Title_ProductName
                    )
                .SingleInstance();

            // Same parameter rules as the SQLite registrar, but registered as its own type rather
            // than behind an interface.
            builder.RegisterType<MessageBusTrackerMenuRegistrar>()
                .AsSelf()
                .WithParameter(
                    (pi, ctx) => pi.ParameterType == typeof(System.Threading.CancellationToken),
                    (pi, ctx) =>
                    {
                        var cancellationTokenSource =
                            ctx.ResolveKeyed<ICancellationTokenSource>("rootCancellationTokenSource");
                        return cancellationTokenSource.Token.Token;
                    }
                    )
                .WithParameter(
                    (pi, ctx) => pi.ParameterType == typeof(string),
                    (pi, ctx) => Localization.ExamineStrings.Global_Title_ProductName
                    )
                .SingleInstance();

            // Resolving this item builds the SQLite registrar singleton on first use.
            builder.Register(ctx =>
            {
                // The return value of the Try call is discarded, and whatever the registrar places
                // in the out argument is returned as this registration's instance.
                ctx.Resolve<ISqliteTrackerMenuRegistrar>().TryRegisterSqlTrackerMenuOption(out IMenuItemViewModel menuItem);
                return menuItem;
            }).Keyed<IMenuItemViewModel>(DEBUG_MENU_KEY).SingleInstance();

            builder.Register(ctx =>
            {
                ctx.Resolve<MessageBusTrackerMenuRegistrar>().TryRegisterMessageBusTrackerMenuOption(out IMenuItemViewModel menuItem);
                return menuItem;
            }).Keyed<IMenuItemViewModel>(DEBUG_MENU_KEY).SingleInstance();

            // Separator between the tracker entries and the Load explorers submenu.
            builder.Register(c => new SeparatorMenuItemViewModel()).Keyed<IMenuItemViewModel>(DEBUG_MENU_KEY).SingleInstance();

            // Each call registers one checkable explorer toggle. The last argument is read now, so
            // the initial check mark is the flag's value at load time, while the action flips the
            // static flag each time the item runs.
            RegisterExplorerDebugMenuItem(builder, "Dashboard", (() => ExplorerDebugStatus.Dashboard = !ExplorerDebugStatus.Dashboard), ExplorerDebugStatus.Dashboard);
            RegisterExplorerDebugMenuItem(builder, "Artifacts", (() => ExplorerDebugStatus.Artifacts = !ExplorerDebugStatus.Artifacts), ExplorerDebugStatus.Artifacts);
            RegisterExplorerDebugMenuItem(builder, "Connections", (() => ExplorerDebugStatus.Connections = !ExplorerDebugStatus.Connections), ExplorerDebugStatus.Connections);
            RegisterExplorerDebugMenuItem(builder, "FileSystem", (() => ExplorerDebugStatus.FileSystem = !ExplorerDebugStatus.FileSystem), ExplorerDebugStatus.FileSystem);
            RegisterExplorerDebugMenuItem(builder, "MediaExplorer", (() => ExplorerDebugStatus.MediaExplorer = !ExplorerDebugStatus.MediaExplorer), ExplorerDebugStatus.MediaExplorer);
            RegisterExplorerDebugMenuItem(builder, "EmailExplorer", (() => ExplorerDebugStatus.EmailExplorer = !ExplorerDebugStatus.EmailExplorer), ExplorerDebugStatus.EmailExplorer);
            RegisterExplorerDebugMenuItem(builder, "Registry", (() => ExplorerDebugStatus.Registry = !ExplorerDebugStatus.Registry), ExplorerDebugStatus.Registry);
            RegisterExplorerDebugMenuItem(builder, "Timeline", (() => ExplorerDebugStatus.Timeline = !ExplorerDebugStatus.Timeline), ExplorerDebugStatus.Timeline);

            // Registered after the eight toggles under the same key, so it is last in the
            // submenu's collection. It is not part of the ExplorerMenuItems named collection.
            builder.Register(c =>
            {
                var caseContextProvider = c.Resolve<ICaseContextDataProvider>();
                // The named collection holds the eight toggles, and the IsCheckable filter keeps
                // only checkable items.
                var explorerMenuItems = c.ResolveNamed<IEnumerable<IMenuItemViewModel>>("ExplorerMenuItems")
                    .Where(m => m.IsCheckable).ToList();

                void ToggleAllExplorers()
                {
                    // The target state comes from the first toggle and is applied to all of them.
                    // Each command flips its ExplorerDebugStatus flag rather than setting it, so
                    // only the items whose check mark changes run their command.
                    var newState = !explorerMenuItems.First().IsChecked;
                    // Example: with checks on, off, on, newState is off, so the first and third
                    // items are unchecked and their commands flip those flags to false; the second
                    // item is left alone.
                    explorerMenuItems.Where(m => m.IsChecked != newState).ToList().ForEach(m =>
                    {
                        m.IsChecked = newState;
                        m.Command.Execute(null);
                    });
                }

                // Enabled only while no case context is loaded, like the toggles. StaysOpenOnClick
                // is set here as it is on each toggle.
                return new MenuItemViewModel("Check / uncheck all",
                    new RelayCommand(ToggleAllExplorers, () => caseContextProvider.CaseContext == null, true))
                    {StaysOpenOnClick = true};
            }).Keyed<IMenuItemViewModel>(DEBUG_MENU_EXPLORER_KEY).SingleInstance();

            // Parent the Debug explorer items in a submenu
            builder.Register(c =>
            {
                // Separate the Check / uncheck all item at the bottom from the explorer items
                var items = c.ResolveKeyed<IEnumerable<IMenuItemViewModel>>(DEBUG_MENU_EXPLORER_KEY).ToList();
                // With nine items, index eight puts the null between the last explorer toggle and
                // Check / uncheck all. This is the same null separator form that
                // CreateTopLevelMenu produces.
                items.Insert(items.Count - 1, null);

                return new MenuItemViewModel(
                    "Load explorers",
                    null,
                    null,
                    null,
                    items,
                    "DebugExplorers"
                    );
            })
                .Keyed<IMenuItemViewModel>(DEBUG_MENU_KEY).SingleInstance();

            // Registered last in this method, so Diagnostics is the last top-level menu.
            builder.Register(c => CreateTopLevelMenu(c, DEBUG_MENU_KEY, DEBUG_MENU_TITLE, AUTOMATION_ID_DEBUG_MENU))
                .Keyed<IMenuItemViewModel>(TOP_LEVEL_MENU_KEY).SingleInstance();
        }

        /// <summary>
        /// Registers a toggle under both DEBUG_MENU_EXPLORER_KEY, for the submenu, and the
        /// ExplorerMenuItems name, for Check / uncheck all. As a single SingleInstance
        /// registration, both services share one instance, so a check state set through one is seen
        /// by the other.
        /// </summary>
        private void RegisterExplorerDebugMenuItem(ContainerBuilder builder, string title, System.Action action, bool isChecked)
        {
            builder.Register(c =>
            {
                // The command can run only while no case context is loaded, so explorer flags
                // cannot be changed once a case is open.
                var caseContextProvider = c.Resolve<ICaseContextDataProvider>();
                return new MenuItemViewModel(title,
                        new RelayCommand(action, () => caseContextProvider.CaseContext == null, true), isCheckable: true)
                    {IsChecked = isChecked, StaysOpenOnClick = true};
            }).Keyed<IMenuItemViewModel>(DEBUG_MENU_EXPLORER_KEY)
                .Named<IMenuItemViewModel>("ExplorerMenuItems")
                .SingleInstance();
        }

        /// <summary>
        /// Resolves every item registered under key, in registration order, and replaces each
        /// separator with null, so the children list marks separators by null entries. It then
        /// wraps the list in a parent with the given title and automation id.
        /// </summary>
        private IMenuItemViewModel CreateTopLevelMenu(IComponentContext context, string key, string title, string automationId)
        {
            var menuItems = context.ResolveKeyed<IEnumerable<IMenuItemViewModel>>(key)
                .Select(x => (x is SeparatorMenuItemViewModel) ? null : x).ToList();

            // A key with no registrations yields an empty collection from Autofac, not an error,
            // and in that case null is returned instead of a parent.
            if (!menuItems.Any())
                return null;
            return new MenuItemViewModel(title, automationId: automationId, children: menuItems);
        }
    }
}
