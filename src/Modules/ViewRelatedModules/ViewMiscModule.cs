/*
 * Registers status bar, item navigation and media category thumbnail shortcut services, wiring
 * specific interaction event brokers into constructors by parameter type. The corporate-aware
 * thumbnail helper is given the plain helper resolved by its key, so both keyed singletons end up
 * using that one plain instance. The status bar pieces are registered first through LoadStatusBar.
 */
using Autofac;
using Zaldaro.ViewModels.Helpers;
using Zaldaro.Messaging;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.MediaCategories;
using Zaldaro.ViewModels.Providers;
using Zaldaro.ViewModels.StatusBar;
using Zaldaro.ViewModels.StatusBar.CaseGenerationStatus;
using Zaldaro.Controls.ViewModels.Jobs;
using Zaldaro.Features;

namespace Zaldaro.IEF.Examine.Modules.ViewRelatedModules
{
    class ViewMiscModule : Module
    {
        /// <summary>
        /// Autofac keys for the two thumbnail shortcut helpers; the corporate key resolves the
        /// helper that is handed the plain one.
        /// </summary>
        public const string MCATThumbnailShortcutHelperKey = "MCATThumbnailShortcutHelperKey";
        public const string CorpMCATThumbnailShortcutHelperKey = "CorpMCATThumbnailShortcutHelperKey";

        protected override void Load(ContainerBuilder builder)
        {
            LoadStatusBar(builder);

            // Any constructor parameter of type IInteractionEventBroker gets the
            // RefreshDetailsCard broker rather than any other keyed broker.
            builder.RegisterType<GoToNextItemHelper>().As<IGoToNextItemHelper>()
                   .WithParameter((pi, ctx) => pi.ParameterType == typeof(IInteractionEventBroker),
                                  (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.RefreshDetailsCard))
                   .SingleInstance();

            builder.RegisterType<MediaCategoryThumbnailShortcutHelper>()
                   .Keyed<IMediaCategoryThumbnailShortcutHelper>(MCATThumbnailShortcutHelperKey)
                   .SingleInstance();

            builder.RegisterType<CorporateAwareMCATThumbnailShortcutHelper>()
                   .Keyed<IMediaCategoryThumbnailShortcutHelper>(CorpMCATThumbnailShortcutHelperKey)
                   .WithParameter((pi, ctx) => pi.ParameterType == typeof(IMediaCategoryThumbnailShortcutHelper),
                                  (_, ctx) => ctx.ResolveKeyed<IMediaCategoryThumbnailShortcutHelper>(ViewMiscModule.MCATThumbnailShortcutHelperKey))
                   .SingleInstance();
        }

        private void LoadStatusBar(ContainerBuilder builder)
        {
            // Same parameter-type matching as above, but here the broker is the RefreshCase one.
            builder.RegisterType<CaseGenerationStatusViewModelFactory>()
                   .As<ICaseGenerationStatusViewModelFactory>()
                   .WithParameter((pi, ctx) => pi.ParameterType == typeof(IInteractionEventBroker),
                                  (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.RefreshCase))
                   .SingleInstance();

            builder.RegisterType<JobProgressReportFactory>().As<IJobProgressReportFactory>().SingleInstance();
            // One registration exposed as two services, so IStatusBarViewModel and
            // IMessageBusClient resolve to the same singleton status bar.
            builder.RegisterType<StatusBarViewModel>().As<IStatusBarViewModel>().As<IMessageBusClient>().SingleInstance();
        }
    }
}
