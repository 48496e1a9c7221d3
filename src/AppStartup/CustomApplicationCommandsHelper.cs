/*
 * Wires the translation menu commands at startup. It resolves the translation services from the
 * application scope and sets the shared static visibility of the translation menu items. It then
 * wraps a translate command and a language-options command in WPF command bindings. Both are
 * registered as class bindings on Window, so they apply to every window.
 */
using System.Windows;
using System.Windows.Input;
using Autofac;
using Zaldaro.Analysis.DataProviders.Translation;
using Zaldaro.Analysis.DataProviders.Startup;
using Zaldaro.Controls.ViewModels.Menu.MenuItemVisibility;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Commands.Enrichment;
using Zaldaro.ViewModels.Enrichment.Translation;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Messaging;
using Zaldaro.Reporting;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.Threading.Tasks;

namespace Zaldaro.IEF.Examine.AppStartup;

internal static class CustomApplicationCommandsHelper
{
    public static void SetupTranslationCommands(AppLoader appLoader)
    {
        var translateOptionsViewModelFactory  =
            appLoader.ApplicationScope.Resolve<ITranslateOptionsViewModelFactory>();
        var textTranslationProvider = appLoader.ApplicationScope.Resolve<ITextTranslationProvider>();
        var translateTextViewModelFactory = appLoader.ApplicationScope.Resolve<ITranslateTextViewModelFactory>();
        var cancellationTokenSourceFactory = appLoader.ApplicationScope.Resolve<ICancellationTokenSourceFactory>();
        var dialogService = appLoader.ApplicationScope.Resolve<IDialogService>();
        var messageBus = appLoader.ApplicationScope.Resolve<IMessageBus>();
        var uiUpdater = appLoader.ApplicationScope.Resolve<IEventHandlerRunner>();
        var commandLineParameters = appLoader.ApplicationScope.Resolve<ICommandLineParameters>();
        // Visible only when the provider is enabled and the session is not a portable case; for
        // example, an enabled provider with a portable case gives Collapsed.
        CustomApplicationCommands.TranslationMenuItemsVisibility = textTranslationProvider.IsEnabled && !commandLineParameters.IsPortableCase ? Visibility.Visible : Visibility.Collapsed;

        var transCommand = new TranslateCommand(
            textTranslationProvider,
            translateTextViewModelFactory,
            dialogService,
            messageBus,
            uiUpdater,
            cancellationTokenSourceFactory
        );

        var translateBinding = new CommandBinding(
            CustomApplicationCommands.TranslateTextCommand,
            (s, e) => transCommand.Execute(e.Parameter ?? e.OriginalSource),
            (s, e) => e.CanExecute = transCommand.CanExecute(e.Parameter ?? e.OriginalSource)
        );

        var optionsCommand = new TranslateOptionsCommand(textTranslationProvider, translateOptionsViewModelFactory, dialogService);

        var optionsBinding = new CommandBinding(
            CustomApplicationCommands.ChangeLanguageCommand,
            (s, e) => optionsCommand.Execute(null),
            (s, e) => e.CanExecute = optionsCommand.CanExecute(null)
        );

        // Class bindings attach to the Window type rather than an instance, so windows created
        // later get them too; calling this method again adds a second pair.
        CommandManager.RegisterClassCommandBinding(typeof(Window), translateBinding);
        CommandManager.RegisterClassCommandBinding(typeof(Window), optionsBinding);
    }
}
