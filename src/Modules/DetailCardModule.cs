/*
 * Registers the Autofac services behind detail cards. These are evidence-location detection and
 * link commands, four detail-card item factories that differ only in their explorer option, and
 * two card-state factories that differ only in their preset state. Consumers pick among
 * registrations of the same type by key, using the DetailFactory values and the public string
 * constants declared here. The evidence information view-model factory is assembled by hand from
 * keyed registrations, so those keys must stay registered.
 */
using Autofac;
using Zaldaro.ApplicationSettings;
using Zaldaro.Common.ViewModels.Explorer;
using Zaldaro.Features;
using Zaldaro.ViewModels;
using Zaldaro.ViewModels.Cards;
using Zaldaro.ViewModels.Cards.Connection;
using Zaldaro.ViewModels.Cards.EvidenceLocation;
using Zaldaro.ViewModels.Cards.Factories;
using Zaldaro.ViewModels.Cards.FileSystem;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.Views;
using System.Collections.Generic;
using System.Reflection;

namespace Zaldaro.IEF.Examine.Modules
{
    public class DetailCardModule : global::Autofac.Module
    {
        /// <summary>
        /// Keys for the four IDetailCardItemFactory registrations. Each member is paired with the
        /// DefaultExplorerOption of the same name given to that instance.
        /// </summary>
        public enum DetailFactory
        {
            Artifact,
            Connections,
            FileSystem,
            SuperTimeline
        }

        /// <summary>
        /// These keys are public so consumers can call ResolveKeyed for a specific
        /// ICardStateFactory singleton.
        /// </summary>
        public const string CARD_STATE_FACTORY_COLLAPSED = "CARD_STATE_FACTORY_COLLAPSED";
        public const string CARD_STATE_FACTORY_EXPANDED = "CARD_STATE_FACTORY_EXPANDED";

        /// <summary>
        /// Keys that choose the source link command factory for the file-system view or for the
        /// registry view.
        /// </summary>
        public const string SOURCE_LINK_FILE_SYSTEM = "SOURCE_LINK_FILE_SYSTEM";
        public const string SOURCE_LINK_REGISTRY = "SOURCE_LINK_REGISTRY";

        protected override void Load(ContainerBuilder builder)
        {
            // Registration order does not matter here, because none of the services registered
            // below are also registered in LoadEvidenceCard.
            LoadEvidenceCard(builder);

            // This has no SingleInstance, so under Autofac's default every resolution yields a new
            // CardStateMaintainer.
            builder
                .RegisterType<CardStateMaintainer>()
                .As<ICardStateMaintainer>();

            // The same type is registered four times, and each is a separate singleton under its
            // own key. Only the DefaultExplorerOption argument differs, so resolving
            // DetailFactory.FileSystem gives a factory built with
            // DefaultExplorerOption.FileSystem.
            builder
                .RegisterType<DetailCardItemFactory>()
                .Keyed<IDetailCardItemFactory>(DetailFactory.Artifact)
                .WithParameter((pi, _) => pi.ParameterType == typeof(DefaultExplorerOption), (_, __) => DefaultExplorerOption.Artifacts)
                .SingleInstance();

            builder
                .RegisterType<DetailCardItemFactory>()
                .Keyed<IDetailCardItemFactory>(DetailFactory.FileSystem)
                .WithParameter((pi, _) => pi.ParameterType == typeof(DefaultExplorerOption), (_, __) => DefaultExplorerOption.FileSystem)
                .SingleInstance();

            builder
                .RegisterType<DetailCardItemFactory>()
                .Keyed<IDetailCardItemFactory>(DetailFactory.Connections)
                .WithParameter((pi, _) => pi.ParameterType == typeof(DefaultExplorerOption), (_, __) => DefaultExplorerOption.Connections)
                .SingleInstance();

            builder
                .RegisterType<DetailCardItemFactory>()
                .Keyed<IDetailCardItemFactory>(DetailFactory.SuperTimeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(DefaultExplorerOption), (_, __) => DefaultExplorerOption.SuperTimeline)
                .SingleInstance();

            // Built with no preset state values.
            builder.Register(c => new CardStateFactory())
                .Keyed<ICardStateFactory>(CARD_STATE_FACTORY_COLLAPSED)
                .SingleInstance();

            // Presets IsExpanded to bool.TrueString, the string "True", so this factory's states
            // start expanded.
            builder.Register(c => new CardStateFactory(new Dictionary<CardStateKey, string> { { CardStateKey.IsExpanded, bool.TrueString } }))
                .Keyed<ICardStateFactory>(CARD_STATE_FACTORY_EXPANDED)
                .SingleInstance();
        }

        /// <summary>
        /// Each link command factory gets the IFeature keyed ExamineFullFeature and the event
        /// broker for the view it opens. Hive-key and registry links use SwitchToRegistry, while
        /// file-offset and file-system links use SwitchToFileSystem.
        /// </summary>
        private void LoadEvidenceCard(ContainerBuilder builder)
        {
            builder.RegisterType<HiveKeyLinkCommandFactory>()
                   .As<ILinkCommandFactory>()
                   .WithParameter((pi, _) => pi.ParameterType == typeof(Features.IFeature), (_, ctx) => ctx.ResolveKeyed<Features.IFeature>("ExamineFullFeature"))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToRegistry))
                   .SingleInstance();

            builder.RegisterType<FileOffsetLinkCommandFactory>()
                   .As<IFileOffsetLinkCommandFactory>()
                   .WithParameter((pi, _) => pi.ParameterType == typeof(Features.IFeature), (_, ctx) => ctx.ResolveKeyed<Features.IFeature>("ExamineFullFeature"))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToFileSystem))
                   .SingleInstance();

            // Both detectors are registered as IEvidenceLocationDetector. A consumer that takes
            // IEnumerable<IEvidenceLocationDetector> receives both, while resolving a single one
            // gives the last registered, FileOffsetEvidenceLocationDetector.
            builder.RegisterType<RegistryEvidenceLocationDetector>()
                   .As<IEvidenceLocationDetector>()
                   .SingleInstance();

            builder.RegisterType<FileOffsetEvidenceLocationDetector>()
                   .As<IEvidenceLocationDetector>()
                   .SingleInstance();

            builder.RegisterType<EvidenceLocationFactory>()
                   .As<IEvidenceLocationFactory>()
                   .SingleInstance();

            // The two source link factories are registered only by key and not as a plain service,
            // so they can be obtained only through ResolveKeyed.
            builder.RegisterType<SourceLinkToFileSystemViewCommandFactory>()
                   .Keyed<ISourceLinkCommandFactory>(SOURCE_LINK_FILE_SYSTEM)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(Features.IFeature), (_, ctx) => ctx.ResolveKeyed<Features.IFeature>("ExamineFullFeature"))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToFileSystem))
                   .SingleInstance();

            builder.RegisterType<SourceLinkToRegistryViewCommandFactory>()
                   .Keyed<ISourceLinkCommandFactory>(SOURCE_LINK_REGISTRY)
                   .WithParameter((pi, _) => pi.ParameterType == typeof(Features.IFeature), (_, ctx) => ctx.ResolveKeyed<Features.IFeature>("ExamineFullFeature"))
                   .WithParameter((pi, _) => pi.ParameterType == typeof(IInteractionEventBroker), (_, ctx) => ctx.ResolveKeyed<IInteractionEventBroker>(EventBrokerModule.EventBroker.SwitchToRegistry))
                   .SingleInstance();

            // A lambda is used so the keyed dependencies can be chosen explicitly: the file-system
            // source link factory and the Artifact item factory. The location factory is resolved
            // normally. All three are singletons, so this factory shares them with every other
            // consumer.
            builder.Register(ctx => new EvidenceInformationViewModelFactory(ctx.ResolveKeyed<ISourceLinkCommandFactory>(SOURCE_LINK_FILE_SYSTEM),
                                                                            ctx.Resolve<IEvidenceLocationFactory>(),
                                                                            ctx.ResolveKeyed<IDetailCardItemFactory>(DetailFactory.Artifact)))
                   .As<IEvidenceInformationViewModelFactory>()
                   .SingleInstance();
        }
    }
}
