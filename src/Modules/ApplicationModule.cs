/*
 * Supplies the application-wide Autofac registrations, every one of them SingleInstance, so each
 * service resolves to one shared instance for the container's lifetime. Some services are not
 * built here: their delegates forward to instances already held by the lifetime scope given to the
 * constructor, so both containers share the same objects. The other services are built by Autofac,
 * and selected constructor parameters are redirected by type to keyed registrations. If a key is
 * not registered, resolving that service fails.
 */
using Autofac;
using Zaldaro.Analysis.Data.Services;
using Zaldaro.Analysis.DataProviders.Bootstrap;
using Zaldaro.Analysis.DataProviders.Context;
using Zaldaro.Analysis.DataProviders.DataAnalytics;
using Zaldaro.Analysis.DataProviders.Source;
using Zaldaro.Analysis.DataProviders.Startup;
using Zaldaro.Analysis.DataProviders.TempFiles;
using Zaldaro.ApplicationSettings;
using Zaldaro.Controls.Wpf.Utilities;
using Zaldaro.Messaging;
using Zaldaro.IEF.Examine.AppStartup;
using Zaldaro.IEF.Examine.Modules.Extensions;
using Zaldaro.IEF.Examine.Licensing;
using Zaldaro.Io.Files;
using Zaldaro.Jobs;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Cards.LocateSourceControls;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Dialogs;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.HitItems.Artifact;
using Zaldaro.ViewModels.HitItems.ChatThread;
using Zaldaro.ViewModels.HitItems.FileSystem;
using Zaldaro.ViewModels.HitItems;
using Zaldaro.ViewModels.Service;
using Zaldaro.Utilities.Disk;
using Zaldaro.Threading.Tasks;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Autofac module whose Load runs when the module is registered with a ContainerBuilder.
    /// </summary>
    internal class ApplicationModule : Module
    {
        /// <summary>
        /// Scope that the forwarding delegates read from. They call Resolve only when a service is
        /// first requested, not when Load runs, so this scope must still be undisposed at that
        /// point.
        /// </summary>
        private readonly ILifetimeScope _initialComponents;

        public ApplicationModule(ILifetimeScope initialComponents)
        {
            this._initialComponents = initialComponents;
        }

        protected override void Load(ContainerBuilder builder)
        {
            // Forwarding pattern: the delegate pulls the existing instance from
            // _initialComponents, and SingleInstance caches that result, so the delegate runs at
            // most once.
            builder.Register(_ => _initialComponents.Resolve<IDispatchHelper>())
                .As<IDispatchHelper>()
                .SingleInstance();
            builder.RegisterType<EnvironmentWrapper>()
                   .As<IEnvironment>()
                   .SingleInstance();
            builder.Register(_ => _initialComponents.Resolve<IFileManager>())
                   .As<IFileManager>()
                   .SingleInstance();
            builder.RegisterType<ExeDirectoryProvider>()
                .As<IExeDirectoryProvider>()
                .SingleInstance();
            // The trusted storage location is read from the settings factory on first resolution,
            // not at registration time. The resulting TempFileManager is then reused for all later
            // requests.
            builder.Register(c =>
                             {
                                 var appSettingsGlobalDataStoreFactory = c.Resolve<IAppSettingsGlobalDataStoreFactory>();

                                 var trustedStorage = appSettingsGlobalDataStoreFactory.GetTrustedStorageLocation();
                                 return new TempFileManager(trustedStorage);
                             })
                .As<ITempFileManager>()
                .SingleInstance();
            builder.RegisterType<TempFileHelper>()
                   .As<ITempFileHelper>()
                   .SingleInstance();
            builder.Register(_ => _initialComponents.Resolve<IIefExamineApp>())
                .As<IIefExamineApp>()
                .SingleInstance();
            builder.RegisterType<Zaldaro.Controls.Wpf.Utilities.ApplicationStateManager>()
                   .As<IApplicationStateManager>()
                   .SingleInstance();
            // Exposed under two services. Because it is SingleInstance, resolving either interface
            // yields the same object, and it also shows up in any IEnumerable<IMessageBusClient>.
            builder.RegisterType<ExamineRestartManager>()
                   .As<IExamineRestartManager>()
                   .As<Zaldaro.Messaging.IMessageBusClient>()
                   .SingleInstance();
            // Any constructor parameter typed ICancellationTokenSource gets the instance keyed
            // "rootCancellationTokenSource" instead of a plain unkeyed resolve.
            builder.RegisterType<FatalExceptionManager>()
                   .AsSelf()
                   .WithParameter(
                                  (pi, _) => pi.ParameterType == typeof(Zaldaro.Threading.Tasks.ICancellationTokenSource),
                                  (_, ctx) => ctx.ResolveKeyed<Zaldaro.Threading.Tasks.ICancellationTokenSource>("rootCancellationTokenSource"))
                   .SingleInstance();
            // The IJobFactory parameter is taken from the registration keyed by IndexingJobKey,
            // not from whichever unkeyed IJobFactory might exist.
            builder.RegisterType<StartupSendEventsService>()
                   .As<IStartupSendEventsService>()
                   .WithParameter(
                                  (pi, ctx) => pi.ParameterType == typeof(IJobFactory),
                                  (pi, ctx) => ctx.ResolveKeyed<IJobFactory>(JobsModule.JobTypeKeys.IndexingJobKey))
                   .SingleInstance();
            // Gets the same indexing-keyed IJobFactory as StartupSendEventsService. The sync
            // controller dependency goes through the WithOptionalParameterType extension.
            builder.RegisterType<CaseStartupManager>()
                   .As<ICaseStartupManager>()
                   .WithParameter(
                                  (pi, ctx) => pi.ParameterType == typeof(IJobFactory),
                                  (pi, ctx) => ctx.ResolveKeyed<IJobFactory>(JobsModule.JobTypeKeys.IndexingJobKey))
                   .WithOptionalParameterType<Zaldaro.Manager.MutableTagsComments.IMutableTagsCommentsSyncController>()
                   .SingleInstance();
            builder.Register(_ => _initialComponents.Resolve<ICommandLineParameterProvider>())
                   .As<ICommandLineParameterProvider>()
                   .SingleInstance();
            builder.Register(_ => _initialComponents.Resolve<ICommandLineParameters>())
                   .As<ICommandLineParameters>()
                   .SingleInstance();
            // The IInteractionEventBroker parameter is bound to the RefreshSourceStream-keyed
            // broker.
            builder.RegisterType<LocateSourceCommand>()
                   .As<ILocateSourceCommand>()
                   .WithParameter(
                                  (pi, _) => pi.ParameterType == typeof(IInteractionEventBroker),
                                  (_, ctx) =>
                                      ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.RefreshSourceStream))
                   .SingleInstance();
            // Shares the RefreshSourceStream-keyed broker with LocateSourceCommand. Like
            // ExamineRestartManager, it is also registered as an IMessageBusClient, so at least
            // two registrations provide that service.
            builder.RegisterType<LocateMissingSourcesService>()
                   .As<ILocateMissingSourcesService>()
                   .As<Zaldaro.Messaging.IMessageBusClient>()
                   .WithParameter(
                                  (pi, _) => pi.ParameterType == typeof(IInteractionEventBroker),
                                  (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(
                                                                                        EventBrokerModule.EventBroker.RefreshSourceStream))
                   .SingleInstance();
            builder.RegisterType<LocateMissingSourcesDialogFactory>()
                   .As<ILocateMissingSourcesDialogFactory>()
                   .SingleInstance();

            builder.RegisterType<RestartAsAdminDialogViewModelFactory>()
                   .As<IRestartAsAdminDialogViewModelFactory>()
                   .SingleInstance();

            builder.RegisterType<CaseOnNetworkDialogDialogService>()
                   .As<ICaseOnNetworkDialogService>()
                   .SingleInstance();
            builder.RegisterType<LocateSourceControlViewModelFactory>()
                   .As<ILocateSourceControlViewModelFactory>()
                   .SingleInstance();
            builder.RegisterType<ExamineAssemblyInformationProvider>()
                   .As<IExamineAssemblyInformationProvider>()
                   .SingleInstance();
            // The type is registered only under IHitViewContextProvider, so asking for
            // CurrentExplorerContextProvider by its concrete type is not satisfied by this
            // registration.
            builder.RegisterType<CurrentExplorerContextProvider>()
                   .As<IHitViewContextProvider>()
                   .SingleInstance();
            // Wraps a default-constructed System.Threading.Tasks.TaskFactory. The lambda runs once
            // because of SingleInstance, so all consumers share one factory.
            builder.Register(_ => new TaskFactoryWrapper(new System.Threading.Tasks.TaskFactory())).As<ITaskFactory>().SingleInstance();
            builder.RegisterType<AndroidBinaryXmlConverterService>()
                   .As<IAndroidBinaryXmlConverterService>()
                   .SingleInstance();
            // Each parameter selector matches on exact parameter type and supplies a keyed
            // service: the root cancellation token source, plus one single-item cards provider per
            // explorer (Artifact, ChatThread, FileSystem, and Registry for the generic IHitItem
            // case).
            builder.RegisterType<ShutdownManager>()
                   .As<IShutdownManager>()
                   .WithParameter(
                                  (pi, _) => pi.ParameterType == typeof(Zaldaro.Threading.Tasks.ICancellationTokenSource),
                                  (_, ctx) => ctx.ResolveKeyed<Zaldaro.Threading.Tasks.ICancellationTokenSource>("rootCancellationTokenSource"))
                   .WithParameter(
                                  (pi, ctx) => pi.ParameterType == typeof(ISingleItemCardsProvider<IVirtualArtifactHitItem>),
                                  (_, ctx) =>
                                      ctx.ResolveKeyed<ISingleItemCardsProvider<IVirtualArtifactHitItem>>(
                                                                                                          ModuleHelper.Explorer
                                                                                                                      .Artifact))
                   .WithParameter(
                                  (pi, ctx) => pi.ParameterType == typeof(ISingleItemCardsProvider<IChatThreadViewModel>),
                                  (_, ctx) =>
                                      ctx.ResolveKeyed<ISingleItemCardsProvider<IChatThreadViewModel>>(
                                                                                                       ModuleHelper.Explorer
                                                                                                                   .ChatThread))
                   .WithParameter(
                                  (pi, ctx) => pi.ParameterType == typeof(ISingleItemCardsProvider<IFileSystemHitItem>),
                                  (_, ctx) =>
                                      ctx.ResolveKeyed<ISingleItemCardsProvider<IFileSystemHitItem>>(
                                                                                                     ModuleHelper.Explorer
                                                                                                                 .FileSystem))
                   .WithParameter(
                                  (pi, ctx) => pi.ParameterType == typeof(ISingleItemCardsProvider<IHitItem>),
                                  (_, ctx) =>
                                      ctx.ResolveKeyed<ISingleItemCardsProvider<IHitItem>>(
                                                                                           ModuleHelper.Explorer
                                                                                                       .Registry))
                    .WithParameter(
                                      (pi, _) => pi.ParameterType == typeof(Zaldaro.Messaging.IMessageBusClient),
                                      (pi, ctx) => ctx.Resolve<DataAnalyticsMessageBusClient>())
                   .SingleInstance();
        }
    }
}
