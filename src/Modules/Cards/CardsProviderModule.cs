/*
 * Registers one single-item cards provider per explorer, each keyed by its explorer so consumers
 * resolve the one for their view. Every registration passes in the provider's IReadOnlyList of
 * card factories explicitly, taken either from a keyed factory provider or from all card factories
 * registered under a key. Each provider is also exposed as an IMessageBusClient. The virtual
 * provider variant serves the artifact, file system, relationships and timeline explorers, and the
 * plain one serves chat thread, email, media and registry. Keys repeat across item types, which
 * works because a keyed service is identified by both key and service type.
 */
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Zaldaro.Messaging;
using Zaldaro.ViewModels.Cards.Factories;
using Zaldaro.ViewModels.Cards.Factories.FactoryProviders;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.HitItems;
using Zaldaro.ViewModels.HitItems.Artifact;
using Zaldaro.ViewModels.HitItems.ChatThread;
using Zaldaro.ViewModels.HitItems.FileSystem;
using Zaldaro.ViewModels.ViewOptions;

namespace Zaldaro.IEF.Examine.Modules.Cards
{
    internal class CardsProviderModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // The lambda runs when the provider is first built. Since the registration is
            // SingleInstance, one instance serves both the keyed ISingleItemCardsProvider and the
            // IMessageBusClient services, so the factory list is fetched once.
            builder.RegisterType<VirtualSingleItemCardsProvider<IVirtualArtifactHitItem>>()
                .Keyed<ISingleItemCardsProvider<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Artifact)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IReadOnlyList<ICardFactory<IVirtualArtifactHitItem>>),
                    (_, ctx) =>
                    {
                        var factoryProvider = ctx.ResolveKeyed<IArtifactCardFactoryProvider>(ModuleHelper.Explorer.Artifact);
                        return factoryProvider.GetFactories();
                    })
                .As<IMessageBusClient>().SingleInstance();

            // Chat threads use no factory provider; the list is every
            // ICardFactory<IChatThreadViewModel> registered under the ChatThread key, and it is
            // empty if there are none.
            builder.RegisterType<SingleItemCardsProvider<IChatThreadViewModel>>()
                .Keyed<ISingleItemCardsProvider<IChatThreadViewModel>>(ModuleHelper.Explorer.ChatThread)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IReadOnlyList<ICardFactory<IChatThreadViewModel>>),
                    (_, ctx) => ctx.ResolveKeyed<IEnumerable<ICardFactory<IChatThreadViewModel>>>(
                        ModuleHelper.Explorer.ChatThread))
                .As<IMessageBusClient>().SingleInstance();

            // Email reuses the artifact explorer's factory provider, not an email-keyed one, and
            // drops the preview card factory; ToList materializes the filtered result for the list
            // parameter.
            builder.RegisterType<SingleItemCardsProvider<IVirtualArtifactHitItem>>()
                .Keyed<ISingleItemCardsProvider<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Email)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IReadOnlyList<ICardFactory<IVirtualArtifactHitItem>>),
                    (_, ctx) =>
                    {
                        return ctx.ResolveKeyed<IArtifactCardFactoryProvider>(ModuleHelper.Explorer.Artifact)
                            .GetAllExceptPreviewCardFactory().ToList();
                    })
                .As<IMessageBusClient>().SingleInstance();

            builder.RegisterType<VirtualSingleItemCardsProvider<IFileSystemHitItem>>()
                .Keyed<ISingleItemCardsProvider<IFileSystemHitItem>>(ModuleHelper.Explorer.FileSystem)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IReadOnlyList<ICardFactory<IFileSystemHitItem>>),
                    (_, ctx) => ctx.ResolveKeyed<IFileSystemCardFactoryProvider>(ModuleHelper.Explorer.FileSystem)
                    .GetFactories())
                .As<IMessageBusClient>().SingleInstance();

            // Media also uses the artifact explorer's factory provider, but it takes GetFactories
            // rather than the list without the preview card factory used for email.
            builder.RegisterType<SingleItemCardsProvider<IVirtualArtifactHitItem>>()
                .Keyed<ISingleItemCardsProvider<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Media)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IReadOnlyList<ICardFactory<IVirtualArtifactHitItem>>),
                    (_, ctx) => ctx.ResolveKeyed<IArtifactCardFactoryProvider>(ModuleHelper.Explorer.Artifact)
                        .GetFactories())
                .As<IMessageBusClient>().SingleInstance();

            // Registry items use the general IHitItem type, with factories collected from the
            // Registry key in the same way as for chat threads.
            builder.RegisterType<SingleItemCardsProvider<IHitItem>>()
                .Keyed<ISingleItemCardsProvider<IHitItem>>(ModuleHelper.Explorer.Registry)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IReadOnlyList<ICardFactory<IHitItem>>),
                    (_, ctx) => ctx.ResolveKeyed<IEnumerable<ICardFactory<IHitItem>>>(ModuleHelper.Explorer.Registry))
                .As<IMessageBusClient>().SingleInstance();

            // Relationships gets two providers under one key, this one for artifacts and the next
            // one for file system items. Each gets its factories from a provider keyed for
            // relationships.
            builder.RegisterType<VirtualSingleItemCardsProvider<IVirtualArtifactHitItem>>()
                .Keyed<ISingleItemCardsProvider<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Relationships)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IReadOnlyList<ICardFactory<IVirtualArtifactHitItem>>),
                    (_, ctx) => ctx.ResolveKeyed<IArtifactCardFactoryProvider>(ModuleHelper.Explorer.Relationships)
                        .GetFactories())
                .As<IMessageBusClient>().SingleInstance();

            builder.RegisterType<VirtualSingleItemCardsProvider<IFileSystemHitItem>>()
                .Keyed<ISingleItemCardsProvider<IFileSystemHitItem>>(ModuleHelper.Explorer.Relationships)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IReadOnlyList<ICardFactory<IFileSystemHitItem>>),
                    (_, ctx) => ctx.ResolveKeyed<IFileSystemCardFactoryProvider>(ModuleHelper.Explorer.Relationships)
                        .GetFactories())
                .As<IMessageBusClient>().SingleInstance();

            // Timeline repeats the relationships pattern: an artifact provider and a file system
            // provider under the same key, each fed by a timeline-keyed factory provider.
            builder.RegisterType<VirtualSingleItemCardsProvider<IVirtualArtifactHitItem>>()
                .Keyed<ISingleItemCardsProvider<IVirtualArtifactHitItem>>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IReadOnlyList<ICardFactory<IVirtualArtifactHitItem>>),
                    (_, ctx) => ctx.ResolveKeyed<IArtifactCardFactoryProvider>(ModuleHelper.Explorer.Timeline)
                        .GetFactories())
                .As<IMessageBusClient>().SingleInstance();

            builder.RegisterType<VirtualSingleItemCardsProvider<IFileSystemHitItem>>()
                .Keyed<ISingleItemCardsProvider<IFileSystemHitItem>>(ModuleHelper.Explorer.Timeline)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IReadOnlyList<ICardFactory<IFileSystemHitItem>>),
                    (_, ctx) => ctx.ResolveKeyed<IFileSystemCardFactoryProvider>(ModuleHelper.Explorer.Timeline)
                        .GetFactories())
                .As<IMessageBusClient>().SingleInstance();
        }
    }
}
