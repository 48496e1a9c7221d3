using System.Drawing;
using Autofac;
using Zaldaro.Analysis.DataProviders.Tags.KeyBinding;
using Zaldaro.Controls.ViewModels.CaseOpening;
using Zaldaro.Model.Case;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Help;
using Zaldaro.ViewModels.KeyBindings;
using Zaldaro.ViewModels.MultiItemCards.Tags.ManageTags;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Dependency injection module.
    /// </summary>
    internal class KeyBindingsModule : Module
    {
        #region Methods

        /// <summary>
        ///  Add all services to the container
        /// </summary>
        /// <param name="builder">Autofac builder.</param>
        protected override void Load(ContainerBuilder builder)
        {
            //  Main key binding provider
            builder.RegisterType<KeyBindingProvider>()
                .As<IKeyBindingProvider>()
                .SingleInstance();


            //  Explorer specific key binding helpers
            builder.RegisterType<ExplorerKeyBindingHelper>()
                .As<IExplorerKeyBindingHelper>()
                .SingleInstance();

            //  Open File
            builder.Register(
                    c => new SimpleKeyBinding(
                        c.Resolve<IOpenCaseViewModel>().OpenCaseCommand,
                        System.Windows.Input.Key.O,
                        System.Windows.Input.ModifierKeys.Control))
                .As<ISimpleKeyBinding>()
                .SingleInstance();

            //  Manage Tags
            builder.Register(
                    c => new SimpleKeyBinding(
                        c.Resolve<IManageTagsCommand>(),
                        System.Windows.Input.Key.B,
                        System.Windows.Input.ModifierKeys.Control))
                .As<ISimpleKeyBinding>()
                .SingleInstance();

            //  Help Browser
            builder.Register(
                    c => new SimpleKeyBinding(
                        c.Resolve<IHelpBrowserViewModel>().ShowHelpCommand,
                        System.Windows.Input.Key.F1,
                        System.Windows.Input.ModifierKeys.None))
                .As<ISimpleKeyBinding>()
                .SingleInstance();

            //  Find Similar on the current image/video in Media Explorer
            builder.Register(
                    c => new SimpleKeyBinding(
                        c.ResolveKeyed<System.Windows.Input.ICommand>("FindSimilarCaseImageCommand"),
                        System.Windows.Input.Key.Return,
                        System.Windows.Input.ModifierKeys.None))
                .As<ISimpleKeyBinding>()
                .SingleInstance();

            //  Show Default Preview
            builder.Register(
                    c => new SimpleKeyBinding(
                        c.Resolve<IShowDefaultPreviewCommand>(),
                        System.Windows.Input.Key.P,
                        System.Windows.Input.ModifierKeys.Control))
                .As<ISimpleKeyBinding>()
                .SingleInstance();

            //  Mark as Bookmark Shortcuts
            builder.Register(
                    c => new DefaultTagShortcutKeyBinding(
                        SystemTags.Bookmark,
                        null,
                        ColorTranslator.FromHtml("#80FF00"),
                        new ShortcutKeyBinding(System.Windows.Input.Key.Space, System.Windows.Input.ModifierKeys.None)))
                .As<IDefaultTagShortcutKeyBinding>()
                .SingleInstance();

            //  Mark as Evidence Shortcuts
            builder.Register(
                    c => new DefaultTagShortcutKeyBinding(
                        SystemTags.Evidence,
                        null,
                        ColorTranslator.FromHtml("#D90000"),
                        new ShortcutKeyBinding(System.Windows.Input.Key.D1, System.Windows.Input.ModifierKeys.Control)))
                .As<IDefaultTagShortcutKeyBinding>()
                .SingleInstance();

            //  Mark as Interesting Shortcuts
            builder.Register(
                    c => new DefaultTagShortcutKeyBinding(
                        SystemTags.OfInterest,
                        null,
                        ColorTranslator.FromHtml("#FDE84F"),
                        new ShortcutKeyBinding(System.Windows.Input.Key.D3, System.Windows.Input.ModifierKeys.Control)))
                .As<IDefaultTagShortcutKeyBinding>()
                .SingleInstance();

            // Search Registry
            builder.Register(
                    c => new SimpleKeyBinding(
                            c.ResolveKeyed<System.Windows.Input.ICommand>("RegistrySearchCommandKey"),
                            System.Windows.Input.Key.F3,
                            System.Windows.Input.ModifierKeys.None))
                .As<ISimpleKeyBinding>()
                .SingleInstance();

        }

        #endregion
    }
}
