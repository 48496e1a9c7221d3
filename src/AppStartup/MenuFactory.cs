/*
 * Builds the main menu bar from keyed container registrations. Each top-level menu collects the
 * items registered under its key and wraps them with a localized title and an automation id.
 */
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Zaldaro.Controls.ViewModels.MenuBar;
using Zaldaro.Controls.Wpf.MenuBar;
using Zaldaro.Localization;

namespace Zaldaro.IEF.Examine.AppStartup;

public class MenuFactory
{
    private readonly IComponentContext _lifetimeScope;

    public MenuFactory(IComponentContext lifetimeScope)
    {
        this._lifetimeScope = lifetimeScope;
    }

    public IEnumerable<IMenuItemViewModel> Create()
    {
        var menus = new List<IMenuItemViewModel>
        {
            CreateMenu(this._lifetimeScope, "FILE_MENU_KEY", ExamineStrings.FileMenu_Command_File, "MainFileMenu"),
            CreateMenu(this._lifetimeScope, "TOOL_MENU_KEY", ExamineStrings.FileMenu_Command_Tools, "MainToolsMenu"),
            CreateMenu(this._lifetimeScope, "PROCESS_MENU_KEY", ExamineStrings.FileMenu_Command_Process, "MainProcessMenus"),
            CreateMenu(this._lifetimeScope, "HELP_MENU_KEY", ExamineStrings.HelpMenu_Command_Help, "MainHelpMenu")
        };
        // The diagnostics menu is appended only when items are registered under its key.
        var debugMenu = CreateMenu(this._lifetimeScope, "DEBUG_MENU_KEY", "Diagnostics", "MainDebugMenu");
        if (debugMenu != null)
        {
            menus.Add(debugMenu);
        }
        return menus;
    }

    private static MenuItemViewModel CreateMenu(IComponentContext lifetimeScope, string key, string title, string automationId)
    {
        // Separators become null entries but still count toward Any, so a key holding only
        // separators yields a menu, while a key with no registrations yields null.
        var menuItems = lifetimeScope.ResolveKeyed<IEnumerable<IMenuItemViewModel>>(key).Select(x => x is SeparatorMenuItemViewModel ? null : x).ToList();
        return !menuItems.Any() ? null : new MenuItemViewModel(title, null, null, null, menuItems, automationId);
    }
}
