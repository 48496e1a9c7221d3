/*
 * Registers factories for dialogs, commands, artifact pictures and virtual artifact hit items,
 * each as a container-wide singleton. Most are plain type registrations whose constructors Autofac
 * fills. Two pin a parameter to a keyed component, and one is built by hand so it can take a bound
 * method. The hit-item loader is produced once by its own factory.
 */
namespace Zaldaro.IEF.Examine.Modules
{
  using Analysis.Data.DataSets;
  using Analysis.DataProviders;
  using Analysis.DataProviders.FileSystems.SourceSaving;
  using Analysis.DataProviders.Source;
  using Autofac;
  using Axiom.Model.Case.Api;
  using Axiom.Model.Case.Api.Hits;
  using Axiom.Model.Case.Api.Sources;
  using Contracts;
  using Controls.ViewModels.Dialogs;
  using Features;
  using Zaldaro.ViewModels.HitItems;
  using Zaldaro.ViewModels.HitItems.ChatThread;
  using Zaldaro.Messaging;
  using Zaldaro.ViewModels;
  using Zaldaro.ViewModels.Commands;
  using Zaldaro.ViewModels.Exporting.Memory;
  using Zaldaro.ViewModels.Helpers;
  using Zaldaro.ViewModels.HitItems.Artifact;
  using Zaldaro.ViewModels.HitViews.Encode;

  internal class FactoryModule : Module
  {
    protected override void Load(ContainerBuilder builder)
    {

      builder.RegisterType<ArtifactPictureFactory>()
             .As<IArtifactPictureFactory>()
             .SingleInstance();

      builder.RegisterType<ExportMemoryItemsDialogViewModelFactory>()
             .As<IExportMemoryItemsDialogViewModelFactory>()
             .SingleInstance();

      builder.RegisterType<ExportMemoryItemsWarningDialogViewModelFactory>()
             .As<IExportMemoryItemsWarningDialogViewModelFactory>()
             .SingleInstance();

      // Any constructor parameter typed Features.IFeature receives the feature keyed
      // ExamineFullFeature from FeaturesModule, so this factory fails on first resolve unless that
      // module is loaded into the same container; other parameters are filled by normal
      // resolution.
      builder.RegisterType<ExportMemoryItemsCommandFactory>()
              .As<IExportMemoryItemsCommandFactory>()
              .WithParameter((pi, _) => pi.ParameterType == typeof(Features.IFeature),
                           (pi, ctx) => ctx.ResolveKeyed<Features.IFeature>(FeaturesModule.ExamineFullFeature))
              .SingleInstance();

      builder.RegisterType<ChangeEncodingDialogViewModelFactory>()
             .As<IChangeEncodingDialogViewModelFactory>()
             .SingleInstance();

      builder.RegisterType<ChangeEncodingCommandFactory>()
             .As<IChangeEncodingCommandFactory>()
             .SingleInstance();

      // Built by hand so the checker's EnsureSourcesAvailable method can be passed as a delegate.
      // The delegate is bound to the checker instance resolved when this singleton is first
      // created, and that instance stays captured for the container's life.
      builder.Register(ctx => new OpenHitWithExternalApplicationCommandFactory(ctx.Resolve<IMessageBus>(),
                                            ctx.Resolve<IDialogService>(),
                                            ctx.Resolve<IAttachmentStreamHelper>(),
                    ctx.Resolve<ISourceAvailabilityChecker>().EnsureSourcesAvailable,
                                            ctx.Resolve<ISelectedHitTracker>(),
                                           ctx.Resolve<IPortableCaseTracker>(),
                                           ctx.Resolve<ILocateMissingSourcesService>()))
              .As<IOpenHitWithExternalApplicationCommandFactory>()
              .SingleInstance();

      // Supplies the IArtifactContextUpdater keyed to the artifact explorer instead of any unkeyed
      // updater, so this factory always receives that explorer's updater.
      builder.RegisterType<FilterOnConversationCommandFactory>()
             .As<IFilterOnConversationCommandFactory>()
              .WithParameter((pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater),
                           (pi, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
             .SingleInstance();

      builder.RegisterType<VirtualArtifactHitItemFactory>()
             .As<IVirtualItemFactory<IVirtualArtifactHitItem>>()
             .SingleInstance();

      builder.Register(ctx => new VirtualArtifactHitItemLoaderFactory())
             .As<IVirtualArtifactHitItemLoaderFactory>()
             .SingleInstance();

      // Because this registration is SingleInstance, Create runs once, on the first request for a
      // loader, and every later request gets that same loader; the factory resolved here is the
      // singleton registered just above.
      builder.Register((ctx) =>
        {
          var factory = ctx.Resolve<IVirtualArtifactHitItemLoaderFactory>();
          return factory.Create();
        })
        .As<IVirtualArtifactHitItemLoader>()
        .SingleInstance();

      builder.RegisterType<ScanArtifactHitFactory>()
          .As<IScanArtifactHitFactory>()
          .SingleInstance();
    }
  }
}
