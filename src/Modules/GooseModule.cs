/*
 * Registers the copilot services, helpers, tab view models and dialog in an Autofac container, but
 * only when the PROJECT_GOOSE feature is enabled and the case is not portable. Load runs while the
 * container is still being built, so these checks read from a separate, already-built lifetime
 * scope passed to the constructor. Most registrations are singletons shared by the tabs and the
 * dialog. Several registrations bind constructor parameters to keyed services by matching
 * parameter type. The last registration collects every ICopilotTab, sorts them by OrderTab and
 * passes them to CopilotDialogViewModel.
 */
using Autofac;
using Zaldaro.IEF.Examine.Goose;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Linq;
using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Analysis.DataProviders.FileSystems;
using Zaldaro.Analysis.DataProviders.Source;
using Zaldaro.Analytics;
using Zaldaro.ApplicationSettings;
using Zaldaro.Artifacts.Api.Metadata;
using Zaldaro.Axiom.Common.Features;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Copilot.ViewModels;
using Zaldaro.Copilot.ViewModels.ChatInterface;
using Zaldaro.Copilot.ViewModels.Common;
using Zaldaro.Copilot.ViewModels.Common.Bubbles;
using Zaldaro.Copilot.ViewModels.Common.CopilotGroup;
using Zaldaro.Copilot.ViewModels.Common.Helpers;
using Zaldaro.Copilot.ViewModels.Settings;
using Zaldaro.Features;
using Zaldaro.Manager.Copilot;
using Zaldaro.Manager.FileSystems;
using Zaldaro.Messaging;
using Zaldaro.Rey.Client.Wrapper;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Copilot;
using Zaldaro.ViewModels.Copilot.Common.CopilotGroup;
using Zaldaro.ViewModels.Copilot.Common.Helpers;
using Zaldaro.ViewModels.Copilot.FilterBuilder;
using Zaldaro.ViewModels.Copilot.Qa;
using Zaldaro.ViewModels.Copilot.SyntheticMedia;
using Zaldaro.ViewModels.FilterBar;
using Zaldaro.ViewModels.Helpers;
using Zaldaro.ViewModels.InteractionEventArgs;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Autofac module whose registrations depend on a feature flag read once, when the module
    /// loads. Turning the flag on or off later does not add or remove these registrations from a
    /// container that is already built.
    /// </summary>
    class GooseModule : Module
    {
        /// <summary>
        /// Scope that already exists before this module's builder runs. The builder cannot resolve
        /// anything until it is built, so the feature manager and ModuleHelper must read from this
        /// scope.
        /// </summary>
        private readonly ILifetimeScope _initialScope;

        public GooseModule(ILifetimeScope initialScope)
        {
            _initialScope = initialScope;
        }

        /// <summary>
        /// Autofac calls this once when the module is registered with a builder. If the check
        /// fails, none of the copilot types below are registered, and anything that resolves them
        /// will fail.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            ModuleHelper moduleHelper = new ModuleHelper(_initialScope);

            var featureManager = _initialScope.Resolve<IFeatureManager>();
            // Both conditions must hold: the PROJECT_GOOSE flag must be enabled and ModuleHelper
            // must report that the case is not portable.
            if (featureManager[ExamineFeatureFlags.PROJECT_GOOSE].Enabled && !moduleHelper.IsPortableCase)
            {
                LoadCopilot(builder);
            }
        }

        private void LoadCopilot(ContainerBuilder builder)
        {
            // Exposes the resolved options object itself as a singleton, so consumers can take
            // GooseTelemetryOptions directly. Reading Value goes through the IOptions registration
            // below.
            builder.Register(ctx =>
            {
                var options = ctx.Resolve<IOptions<GooseTelemetryOptions>>();
                return options.Value;
            })
            .AsSelf()
            .SingleInstance();

            // OptionsFactory is not marked SingleInstance, so Autofac creates a new one per
            // dependency. The singleton OptionsManager receives one factory and caches the options
            // it builds.
            builder.RegisterType<OptionsFactory<GooseTelemetryOptions>>().As<IOptionsFactory<GooseTelemetryOptions>>();
            builder.RegisterType<OptionsManager<GooseTelemetryOptions>>().As<IOptions<GooseTelemetryOptions>>()
                .SingleInstance();

            // Copilot filters
            builder.RegisterType<CopilotFilterSetFactory>().Keyed<ICopilotFilterSetFactory>(ModuleHelper.Explorer.Artifact).SingleInstance();

            // ReyClientFactory is registered as its concrete type only, so it must be resolved as
            // ReyClientFactory and not through an interface.
            builder.RegisterType<ReyClientFactory>().SingleInstance();
            builder.RegisterType<ReyAndEdinClient>().As<IReyAndEdinClient>().SingleInstance();

            builder.RegisterType<SettingsHelperService>().As<ISettingsHelperService>().SingleInstance();

            builder.RegisterType<CopilotPictureFactory>().As<ICopilotPictureFactory>().SingleInstance();

            // This CopilotDialogViewModel registration shares the Integration.Copilot key with the
            // registration at the end of LoadCopilot. When a single keyed IDialogViewModel is
            // resolved, Autofac uses the last registration for that key.
            builder.RegisterType<CopilotDialogViewModel>()
                .Keyed<IDialogViewModel>(Integration.Copilot)
                .WithParameter((pi, _ ) => pi.ParameterType == typeof(IContextUpdater), (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _ ) =>  pi.ParameterType == typeof(IFeature), (_, ctx) => ctx.ResolveKeyed<IFeature>("ExamineFullFeature"))
                .SingleInstance();

            // The command's IDialogViewModel parameter is resolved by the Integration.Copilot key,
            // so it receives whichever dialog registration Autofac picks for that key.
            builder.RegisterType<CopilotOptionsCommand>()
                .Keyed<ICopilotOptionsCommand>(ModuleHelper.Explorer.Artifact)
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IDialogViewModel),
                    (_, ctx) => ctx.ResolveKeyed<IDialogViewModel>(Integration.Copilot))
                .SingleInstance();

            // Builds the checker with an explicit constructor call from five services resolved by
            // type. As a singleton, it keeps the instances resolved on first use.
            builder.Register(ctx =>
                {
                    var sourceStreamProviderFactory = ctx.Resolve<ISourceStreamProviderFactory>();
                    var sourceTreeProvider = ctx.Resolve<ISourceTreeProvider>();
                    var eventHandlerRunner = ctx.Resolve<IEventHandlerRunner>();
                    var dialogService = ctx.Resolve<IDialogService>();
                    var locateSourceCommand = ctx.Resolve<ILocateSourceCommand>();

                    return new CopilotSourceAvailabilityChecker(sourceStreamProviderFactory, sourceTreeProvider,
                        eventHandlerRunner, dialogService, locateSourceCommand);

                })
                .As<ICopilotSourceAvailabilityChecker>()
                .SingleInstance();

            builder.RegisterType<CopilotBubbleFactory>().As<ICopilotBubbleFactory>().SingleInstance();

            // Not marked SingleInstance, so each resolve creates a new controller, unlike the
            // singletons around it.
            builder.RegisterType<CopilotContextController>()
                .As<ICopilotContextController>();

            builder.RegisterType<CopilotChatThreadHelper>().As<ICopilotChatThreadHelper>().SingleInstance();
            builder.RegisterType<CopilotSaveConversationHelper>().As<ICopilotSaveConversationHelper>().SingleInstance();

            builder.RegisterType<CopilotRepository>().As<ICopilotRepository>().SingleInstance();

            builder.RegisterType<CopilotManager>().As<ICopilotManager>().SingleInstance();

            // Web Helper
            builder.RegisterType<CopilotWebHelper>().As<ICopilotWebHelper>().SingleInstance();

            builder.RegisterType<CopilotMediaHelper>().As<ICopilotMediaHelper>().SingleInstance();

            // Section data factories
            builder.RegisterType<CopilotGroupFactory>()
                .As<ICopilotGroupFactory>()
                .WithParameter((pi, _) => pi.ParameterType == typeof(ILocateMissingSourcesService),
                    (_, ctx) => ctx.Resolve<ILocateMissingSourcesService>())
                .WithParameter((pi, _) => pi.ParameterType == typeof(IAttachmentStreamHelper),
                    (_, ctx) => ctx.Resolve<IAttachmentStreamHelper>())
                .SingleInstance();

            builder.RegisterType<CopilotGroupManager>().As<ICopilotGroupManager>().SingleInstance();

            builder.RegisterType<CopilotHitHelper>().As<ICopilotHitHelper>().SingleInstance();

            // ------------------------------
            // COPILOT TABS
            // ------------------------------
            builder.RegisterType<FilterBuilderCopilotTabViewModel>()
                .As<ICopilotTab>()
                .WithParameter(
                    (pi, _ ) => pi.ParameterType == typeof(bool),
                    (_, __ ) => false)
                .WithParameter(
                    (pi, _ ) => pi.ParameterType == typeof(IContextUpdater),
                    (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter(
                    (pi, _ ) => pi.ParameterType == typeof(ICopilotFilterSetFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICopilotFilterSetFactory>(ModuleHelper.Explorer.Artifact))
                .WithParameter(
                    (pi, _ ) => pi.ParameterType == typeof(IArtifactFilterOptionProvider),
                    (_, ctx) => ctx.ResolveKeyed<IArtifactFilterOptionProvider>(ModuleHelper.Explorer.Artifact))
                .WithParameter(
                    (pi, _ ) => pi.ParameterType == typeof(Func<Guid, IArtifactGroup>),
                    (_, ctx) => ctx.ResolveKeyed<Func<Guid, IArtifactGroup>>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionArtifactViewOptionEventBroker),
                    (_, ctx) => ctx.ResolveKeyed<IInteractionArtifactViewOptionEventBroker>(
                        EventBrokerModule.ArtifactViewOptionEventBroker.SwitchToArtifactMap))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IApplicationSettings),
                    (_, ctx) => ctx.Resolve<IApplicationSettings>())
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IProductAwareAnalyticsManager),
                    (_, ctx) => ctx.ResolveKeyed<IProductAwareAnalyticsManager>("REY_GA4_MANAGER_KEY"))
                .As<IMessageBusClient>()
                .SingleInstance();

            // Uses the same parameter bindings as the filter builder tab. A change to one of these
            // three tab registrations usually needs the same change in the other two.
            builder.RegisterType<QaCopilotTabViewModel>()
                .As<ICopilotTab>()
                .WithParameter(
                    (pi, _ ) => pi.ParameterType == typeof(bool),
                    (_, __ ) => false)
                .WithParameter(
                    (pi, _ ) => pi.ParameterType == typeof(IContextUpdater),
                    (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter(
                    (pi, _ ) => pi.ParameterType == typeof(ICopilotFilterSetFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICopilotFilterSetFactory>(ModuleHelper.Explorer.Artifact))
                .WithParameter(
                    (pi, _ ) => pi.ParameterType == typeof(IArtifactFilterOptionProvider),
                    (_, ctx) => ctx.ResolveKeyed<IArtifactFilterOptionProvider>(ModuleHelper.Explorer.Artifact))
                .WithParameter(
                    (pi, _ ) => pi.ParameterType == typeof(Func<Guid, IArtifactGroup>),
                    (_, ctx) => ctx.ResolveKeyed<Func<Guid, IArtifactGroup>>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionArtifactViewOptionEventBroker),
                    (_, ctx) => ctx.ResolveKeyed<IInteractionArtifactViewOptionEventBroker>(
                        EventBrokerModule.ArtifactViewOptionEventBroker.SwitchToArtifactMap))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IApplicationSettings),
                    (_, ctx) => ctx.Resolve<IApplicationSettings>())
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IProductAwareAnalyticsManager),
                    (_, ctx) => ctx.ResolveKeyed<IProductAwareAnalyticsManager>("REY_GA4_MANAGER_KEY"))
                .As<IMessageBusClient>()
                .SingleInstance();

            // Uses the third copy of the shared tab bindings. It is also registered as an
            // IMessageBusClient singleton.
            builder.RegisterType<SyntheticMediaCopilotTabViewModel>()
                .As<ICopilotTab>()
                .WithParameter(
                    (pi, _ ) => pi.ParameterType == typeof(bool),
                    (_, __ ) => false)
                .WithParameter(
                    (pi, _ ) => pi.ParameterType == typeof(IContextUpdater),
                    (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .WithParameter(
                    (pi, _ ) => pi.ParameterType == typeof(ICopilotFilterSetFactory),
                    (_, ctx) => ctx.ResolveKeyed<ICopilotFilterSetFactory>(ModuleHelper.Explorer.Artifact))
                .WithParameter(
                    (pi, _ ) => pi.ParameterType == typeof(IArtifactFilterOptionProvider),
                    (_, ctx) => ctx.ResolveKeyed<IArtifactFilterOptionProvider>(ModuleHelper.Explorer.Artifact))
                .WithParameter(
                    (pi, _ ) => pi.ParameterType == typeof(Func<Guid, IArtifactGroup>),
                    (_, ctx) => ctx.ResolveKeyed<Func<Guid, IArtifactGroup>>(ModuleHelper.Explorer.Artifact))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionArtifactViewOptionEventBroker),
                    (_, ctx) => ctx.ResolveKeyed<IInteractionArtifactViewOptionEventBroker>(
                        EventBrokerModule.ArtifactViewOptionEventBroker.SwitchToArtifactMap))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IApplicationSettings),
                    (_, ctx) => ctx.Resolve<IApplicationSettings>())
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IProductAwareAnalyticsManager),
                    (_, ctx) => ctx.ResolveKeyed<IProductAwareAnalyticsManager>("REY_GA4_MANAGER_KEY"))
                .As<IMessageBusClient>()
                .SingleInstance();

            // The settings tab overrides only the bool and analytics-manager parameters, and
            // Autofac autowires the rest. It is not registered as an IMessageBusClient.
            builder.RegisterType<SettingsCopilotTabViewModel>()
                .As<ICopilotTab>()
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(bool),
                    (_, __) => false)
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IProductAwareAnalyticsManager),
                    (_, ctx) => ctx.ResolveKeyed<IProductAwareAnalyticsManager>("REY_GA4_MANAGER_KEY"))
                .SingleInstance();

            // Final dialog registration under Integration.Copilot. Because it comes last, Autofac
            // uses it over the earlier RegisterType registration when resolving this key.
            builder.Register(ctx =>
                {
                    var client = ctx.Resolve<IReyAndEdinClient>();
                    // Resolving IEnumerable<ICopilotTab> creates or reuses each of the four tab
                    // singletons registered above.
                    var tabs = ctx.Resolve<IEnumerable<ICopilotTab>>();
                    // OrderBy is stable, and Autofac returns an IEnumerable in registration order.
                    // Tabs with equal OrderTab therefore keep the order they are registered above.
                    // The sort is deferred until the dialog first enumerates it, but the tab
                    // instances are already resolved here.
                    var sortedTabs = tabs.OrderBy(x => x.OrderTab);
                    var contextController = ctx.Resolve<ICopilotContextController>();
                    var copilotManager = ctx.Resolve<ICopilotManager>();

                    // The dialog receives the sorted tabs, the QaCopilotTabViewModel type and the
                    // Rey client. It is created once and shared as a singleton.
                    return new CopilotDialogViewModel(
                        sortedTabs,
                        typeof(QaCopilotTabViewModel),
                        client);
                })
                .Keyed<IDialogViewModel>(Integration.Copilot)
                .SingleInstance();
        }
    }
}
