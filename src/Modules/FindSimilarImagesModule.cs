/*
 * Wires the find-similar-images feature into Autofac, registering every service, utility,
 * controller, coordinator and command as a single instance, so all consumers of a registration
 * share one object. Several registrations choose constructor arguments with parameter predicates,
 * pulling keyed job type keys, event brokers and commands from other modules. Coordinators are
 * registered under string keys and then injected into commands through the same keys, so each
 * command delegates to a shared coordinator rather than building its own.
 */
using System;
using Autofac;
using Autofac.Builder;
using System.Reflection;
using System.Windows.Input;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Helpers;
using Zaldaro.ViewModels.HitItems.Media;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.Commands.FindSimilarImages;
using Zaldaro.ViewModels.Media.Preview;
using Zaldaro.ViewModels.Settings;
using Zaldaro.ViewModels.Classifiers;
using Zaldaro.ViewModels.HitViews;
using Zaldaro.Model.JobKeys;
using Zaldaro.ViewModels.Filters;
using Zaldaro.ViewModels.Commands.FindSimilarImages.Coordinators;
using Zaldaro.ViewModels.Commands.FindSimilarImages.Commands;
using Zaldaro.ViewModels.Dialogs;
using Zaldaro.ViewModels.Commands.FindSimilarImages.Controllers;
using Zaldaro.Analysis.Data.DataSets;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Only Load is overridden; the public key constants let other code resolve the same keyed
    /// entries registered here.
    /// </summary>
    class FindSimilarImagesModule : Autofac.Module
    {
        /// <summary>
        /// Coordinator keys; the coordinator registrations and the command registrations that
        /// consume them must use identical strings, or ResolveKeyed will not find the entry.
        /// </summary>
        public const string FindSimilarCaseImageCoordinatorKey = "FindSimilarCaseImage";
        public const string FindSimilarExternalImageCoordinatorKey = "FindSimilarExternalImage";

        /// <summary>
        /// Both keys map to BuildFindSimilarCommand, differing only in the useCbirState constructor
        /// argument.
        /// </summary>
        public const string BuildFindSimilarCbirKey = "BuildFindSimilarCbir";
        public const string BuildFindSimilarNoCbirKey = "BuildFindSimilarNoCbir";

        public const string FindSimilarCaseImageCommandKey = "FindSimilarCaseImageCommand";
        public const string FindSimilarExternalImageCommandKey = "FindSimilarExternalImageCommand";

        /// <summary>
        /// ShowExternalPicturePopupCommand is keyed by this, yet it is wired to the case-image
        /// coordinator rather than a coordinator of its own.
        /// </summary>
        public const string ShowExternalPicturePopupCommandKey = "ShowExternalPicturePopupCommandKey";

        public const string ShowPicturePopupCoordinatorKey = "ShowPicturePopupCoordinatorKey";
        public const string ShowPicturePopupCommandKey = "ShowPicturePopupCommandKey";

        /// <summary>
        /// Each parameter predicate below is evaluated against every constructor parameter, and the
        /// value lambda runs when the instance is first resolved, not here, so the keyed
        /// dependencies only need to exist by resolve time.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            // One registration with AsSelf plus As<IMessageBusClient> and SingleInstance means the
            // concrete type and the bus client service return the same object. Any IJobTypeKey
            // parameter receives the feature vector extraction key from JobsModule.
            builder.RegisterType<FindSimilarStateController>().AsSelf()
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IJobTypeKey),
                    (_, ctx) => ctx.ResolveKeyed<IJobTypeKey>(JobsModule.JobTypeKeys.FeatureVectorExtractionJobKey))
                .As<Zaldaro.Messaging.IMessageBusClient>()
                .SingleInstance();

            // Every Guid constructor parameter gets the all-evidence group id read from the
            // artifact metadata helper. Because both interfaces sit on one SingleInstance
            // registration, IFindSimilarImagesService and IFindSimilarImagesFilterService resolve
            // to the same object.
            builder.RegisterType<FindSimilarImagesService>()
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(Guid),
                    (_, ctx) => ctx.Resolve<IArtifactMetadataLookupHelper>().ArtifactGroupMap.AllEvidenceGroupId)
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IArtifactContextUpdater),
                    (_, ctx) => ctx.ResolveKeyed<IArtifactContextUpdater>(ModuleHelper.Explorer.Artifact))
                .As<IFindSimilarImagesService>()
                .As<IFindSimilarImagesFilterService>()
                .SingleInstance();

            // Any ICommand parameter of the factory is filled with the resolved ISettingsCommand.
            builder.RegisterType<FindSimilarChangeViewModelFactory>()
                .WithParameter(
                   (pi, _) => pi.ParameterType == typeof(ICommand),
                   (_, ctx) => ctx.Resolve<ISettingsCommand>())
                .As<IFindSimilarChangeViewDialogFactory>()
                .SingleInstance();

            builder.RegisterType<FindSimilarExternalFileUtil>()
                .As<IFindSimilarExternalFileUtil>()
                .SingleInstance();

            builder.RegisterType<MediaExplorerFindSimilarService>()
                .As<IMediaExplorerFindSimilarService>()
                .SingleInstance();

            // The three controllers are registered as their concrete types only, so they must be
            // requested by class, not by an interface.
            builder.RegisterType<FindSimilarImagesFileSystemController>()
                .AsSelf()
                .SingleInstance();

            builder.RegisterType<FindSimilarImagesArtifactExplorerController>()
                .AsSelf()
                .SingleInstance();

            builder.RegisterType<FindSimilarImagesMediaExplorerController>()
                .AsSelf()
                .SingleInstance();

            builder.RegisterType<FindSimilarControllerMapper>()
                .As<IFindSimilarControllerMapper>()
                .SingleInstance();

            builder.RegisterType<FindSimilarEnabledChecker>()
                .As<IFindSimilarEnabledChecker>()
                .SingleInstance();

            // The same singleton serves as a message bus client and as the keyed coordinator. Both
            // broker parameters are matched by type, so a constructor taking two parameters of
            // either broker type would get the same keyed broker for both.
            builder.RegisterType<FindSimilarCaseImageCoordinator>()
                .As<Zaldaro.Messaging.IMessageBusClient>()
                .Keyed<IFindSimilarCoordinator>(FindSimilarCaseImageCoordinatorKey)
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IInteractionArtifactViewOptionEventBroker),
                    (_, ctx) => ctx.ResolveKeyed<IInteractionArtifactViewOptionEventBroker>(EventBrokerModule.ArtifactViewOptionEventBroker.SwitchToArtifactThumbnail))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IInteractionEventBroker),
                    (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToMediaExplorer))
                .SingleInstance();

            // Wired identically to the case-image coordinator, with the same two brokers, but
            // under its own key, so it is a separate singleton.
            builder.RegisterType<FindSimilarExternalImageCoordinator>()
                .As<Zaldaro.Messaging.IMessageBusClient>()
                .Keyed<IFindSimilarCoordinator>(FindSimilarExternalImageCoordinatorKey)
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IInteractionArtifactViewOptionEventBroker),
                    (_, ctx) => ctx.ResolveKeyed<IInteractionArtifactViewOptionEventBroker>(EventBrokerModule.ArtifactViewOptionEventBroker.SwitchToArtifactThumbnail))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IInteractionEventBroker),
                    (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToMediaExplorer))
                .SingleInstance();

            // The named parameter matches the constructor argument called useCbirState; renaming
            // that argument would stop this value from being applied.
            builder.RegisterType<BuildFindSimilarCommand>()
                .Keyed<ICommand>(BuildFindSimilarCbirKey)
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IJobTypeKey),
                    (_, ctx) => ctx.ResolveKeyed<IJobTypeKey>(JobsModule.JobTypeKeys.FeatureVectorExtractionJobKey))
                .WithParameter("useCbirState", true)
                .SingleInstance();

            // A second, independent singleton of the same type, created with useCbirState false.
            builder.RegisterType<BuildFindSimilarCommand>()
                .Keyed<ICommand>(BuildFindSimilarNoCbirKey)
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IJobTypeKey),
                    (_, ctx) => ctx.ResolveKeyed<IJobTypeKey>(JobsModule.JobTypeKeys.FeatureVectorExtractionJobKey))
                .WithParameter("useCbirState", false)
                .SingleInstance();

            // Receives the singleton case-image coordinator, the same instance that also backs the
            // external picture popup command.
            builder.RegisterType<FindSimilarCaseImageCommand>()
                .Keyed<ICommand>(FindSimilarCaseImageCommandKey)
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IFindSimilarCoordinator),
                    (_, ctx) => ctx.ResolveKeyed<IFindSimilarCoordinator>(FindSimilarCaseImageCoordinatorKey))
                .SingleInstance();

            builder.RegisterType<FindSimilarExternalImageCommand>()
                .Keyed<ICommand>(FindSimilarExternalImageCommandKey)
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IFindSimilarCoordinator),
                    (_, ctx) => ctx.ResolveKeyed<IFindSimilarCoordinator>(FindSimilarExternalImageCoordinatorKey))
                .SingleInstance();

            // All three constructor arguments are ICommand, so the predicates also test the
            // parameter name; a type-only test would feed the first matching value to every one.
            // Only the CBIR variant of the build command is given to the container.
            builder.RegisterType<FindSimilarContainer>()
                .As<IFindSimilarContainer>()
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "buildFindSimilarCommand",
                    (_, ctx) => ctx.ResolveKeyed<ICommand>(BuildFindSimilarCbirKey))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "findSimilarCaseImageCommand",
                    (_, ctx) => ctx.ResolveKeyed<ICommand>(FindSimilarCaseImageCommandKey))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(ICommand) && pi.Name == "findSimilarExternalImageCommand",
                    (_, ctx) => ctx.ResolveKeyed<ICommand>(FindSimilarExternalImageCommandKey))
                .SingleInstance();

            // Shares the case-image coordinator singleton with FindSimilarCaseImageCommand, so
            // state held by that coordinator is visible to both commands.
            builder.RegisterType<ShowExternalPicturePopupCommand>()
                .Keyed<ICommand>(ShowExternalPicturePopupCommandKey)
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IFindSimilarCoordinator),
                    (_, ctx) => ctx.ResolveKeyed<IFindSimilarCoordinator>(FindSimilarCaseImageCoordinatorKey))
                .SingleInstance();

                // Unlike the other two coordinators, this one is not also registered as a message
                // bus client. Any ICommand parameter receives IShowDefaultPreviewCommand.
                builder.RegisterType<ShowPicturePopupCoordinator>()
                .Keyed<IFindSimilarCoordinator>(ShowPicturePopupCoordinatorKey)
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IInteractionArtifactViewOptionEventBroker),
                    (_, ctx) => ctx.ResolveKeyed<IInteractionArtifactViewOptionEventBroker>(EventBrokerModule.ArtifactViewOptionEventBroker.SwitchToArtifactThumbnail))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IInteractionEventBroker),
                    (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToMediaExplorer))
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(ICommand),
                    (_, ctx) => ctx.Resolve<IShowDefaultPreviewCommand>())
                .SingleInstance();

            // Resolved through the popup coordinator key, so it uses the coordinator registered
            // just above.
            builder.RegisterType<ShowPicturePopupCommand>()
                .Keyed<ICommand>(ShowPicturePopupCommandKey)
                .WithParameter(
                    (pi, _) => pi.ParameterType == typeof(IFindSimilarCoordinator),
                    (_, ctx) => ctx.ResolveKeyed<IFindSimilarCoordinator>(ShowPicturePopupCoordinatorKey))
                .SingleInstance();
        }
    }
}
