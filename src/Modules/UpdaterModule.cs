/*
 * Wires the application updater and its update-check dialogs into the Autofac container as
 * singletons. AxiomUpdaterFactory is given a shutdown delegate and a full-text-search flag reader,
 * and the IApplicationUpdater registration calls its Create to produce the shared updater. The
 * check-for-updates view model receives a callback that shows an up-to-date message box through
 * CheckForUpdates, with failures logged. The registry writer is built from a fixed product name
 * while Load runs.
 */
using System;
using Autofac;
using Zaldaro.Analytics;
using Zaldaro.IEF.Examine.Updates;
using Zaldaro.Localization;
using Zaldaro.Utilities;


using SettingsKeys = Zaldaro.ApplicationSettings.SettingsKey;
using Zaldaro.Application.Updater;
using Zaldaro.ApplicationSettings;
using Zaldaro.Axiom.Common.Updates;
using Zaldaro.Axiom.Common.Updates.ViewModel;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.Controls.ViewModels.MessageBox;
using Zaldaro.FullTextSearch;
using Zaldaro.Logging;
using Zaldaro.Messaging;

namespace Zaldaro.IEF.Examine.Modules
{
    class UpdaterModule : Module
    {
        /// <summary>
        /// Passed to RegistryWriter; separate from ProductInfoProvider.ProductName, which the
        /// check-for-updates view model and its dialog use.
        /// </summary>
        private const string EXAMINE_PRODUCT_NAME = "Examine";

        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<UpdaterPaths>()
                .As<IUpdaterPaths>()
                .SingleInstance();

            // Every constructor parameter of type Action receives a delegate that shuts down the
            // current WPF Application, and every Func<bool> parameter receives one that reads the
            // FullTextSearch setting.
            builder.RegisterType<AxiomUpdaterFactory>()
                .AsSelf()
                .WithParameter((pi, ctx) =>
                               pi.ParameterType == typeof(Action),
                               (pi, ctx) => new Action(() => System.Windows.Application.Current.Shutdown()))
                .WithParameter((pi, ctx) =>
                               pi.ParameterType == typeof(Func<bool>),
                               (pi, ctx) =>
                                   {
                                       // Settings are resolved once when the factory is built, but
                                       // the returned delegate reads the value on each call, so
                                       // later changes are seen; a null setting counts as false.
                                       var appSettings = ctx.Resolve<IApplicationSettings>();

                                       return new Func<bool>(() =>
                                                                 appSettings.Get<bool?>(SettingsKeys.FullTextSearch) ?? false);
                                   })
                .SingleInstance();

            // Create runs only on the first resolve of IApplicationUpdater; SingleInstance keeps
            // that result, so later resolves share one updater.
            builder.Register(c =>
                {
                    var factory = c.Resolve<AxiomUpdaterFactory>();
                    return factory.Create();
                })
                .As<IApplicationUpdater>()
                .SingleInstance();

            builder.RegisterType<UpdateUrlRedirector>()
                .As<IUpdateUrlRedirector>()
                .SingleInstance();
            
            builder.RegisterType<UpdateAvailableViewModelFactory>()
                    .As<IUpdateAvailableViewModelFactory>()
                    .SingleInstance();

            builder.RegisterType<VersionHelper>()
                .As<IVersionHelper>()
                .SingleInstance();

            builder.RegisterType<DownloadUpdatesOfflineViewModel>()
                .As<IDownloadUpdatesOfflineViewModel>()
                .SingleInstance();

            // The writer is constructed here while Load runs, before the container is built, not
            // on first resolve.
            builder.RegisterInstance(new RegistryWriter(EXAMINE_PRODUCT_NAME))
                .As<IRegistryWriter>()
                .SingleInstance();

            // The string predicate matches any string constructor parameter, so each one gets
            // ProductInfoProvider.ProductName.
            builder.RegisterType<CheckForAxiomUpdatesViewModel>()
                .As<ICheckForAxiomUpdatesViewModel>()
                .WithParameter((pi, ctx) => pi.ParameterType == typeof(Action<string>),
                               (pi, ctx) =>
                               {
                                   var uiUpdater = ctx.Resolve<IEventHandlerRunner>();
                                   var dialogService = ctx.Resolve<IDialogService>();
                                   var logger = ctx.Resolve<ILogger>();

                                   // The callback ignores its string argument and always reports
                                   // that the product is up to date.
                                   return new Action<string>(_ => CheckForUpdates(uiUpdater, dialogService, logger));
                               })
                .WithParameter((pi, ctx) => pi.ParameterType == typeof(string),
                               (pi, ctx) => ProductInfoProvider.ProductName)
                .SingleInstance();

            builder.RegisterType<OfflineTimedUpdatePromptViewModel>()
                .As<IOfflineTimedUpdatePromptViewModel>()
                .SingleInstance();

            builder.RegisterType<OfflineUpdateChecker>()
                .As<IOfflineUpdateChecker>()
                .SingleInstance();
        }

        /// <summary>
        /// Hands the dialog display to the event handler runner together with a second delegate
        /// that logs whatever error the runner reports.
        /// </summary>
        private static void CheckForUpdates(IEventHandlerRunner uiUpdater, IDialogService dialogService,
                                            ILogger logger)
        {
            uiUpdater.Run(() =>
                          {
                              // For product name P and version V the title reads "P V", while the
                              // body formats the up-to-date text with the name alone.
                              var productHeader = ProductInfoProvider.ProductName + " " + ProductInfoProvider.ProductVersion;
                              var content = string.Format(ZaldaroStrings.UpdateDialog_UpToDate, ProductInfoProvider.ProductName);

                              var messageBox = new MessageBoxViewModel
                              {
                                  Title = productHeader,
                                  Content = content,
                                  Width = 300,
                              };

                              dialogService.ShowMessageBox(messageBox);
                          },
                          error =>
                          {
                              logger.Error("Failed to show display message.", error);
                          });
        }
    }
}
