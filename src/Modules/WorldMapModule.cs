/*
 * Registers the world map command factory and the hit coordinate services as container-wide
 * singletons. The command factory receives the broker keyed for switching to the artifact map. The
 * geo coordinate provider also acts as a message bus client, and both of its interfaces share one
 * instance.
 */
using Autofac;

using Zaldaro.Analysis.DataProviders.Bookmark;
using Zaldaro.Analysis.DataProviders.Counts;
using Zaldaro.Analysis.Data.SQLite.DataProviders.Map;
using Zaldaro.Analysis.DataProviders.Map;
using Zaldaro.Analysis.DataProviders.Model;
using Zaldaro.Analysis.Messages.Map;
using Zaldaro.Manager.Map;
using Zaldaro.Manager.Map.Dialogs;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.Filters.WorldMap;
using Zaldaro.ViewModels.HitItems;
using Zaldaro.ViewModels.HitItems.Artifact;
using Zaldaro.ViewModels.HitItems.WorldMap;
using Zaldaro.ViewModels.HitViews;
using Zaldaro.ViewModels.HitViews.WorldMap;
using Zaldaro.ViewModels.HitViews.YoutubeLocations;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.MultiItemCards;
using Zaldaro.ViewModels.MultiItemCards.WorldMap;
using Zaldaro.ViewModels.Widgets.BreadcrumbBar;


namespace Zaldaro.IEF.Examine.Modules
{
	internal class WorldMapModule : Module
	{
		protected override void Load(ContainerBuilder builder)
		{
			// The predicate matches on type alone, so every constructor parameter of type
			// IInteractionArtifactViewOptionEventBroker receives the SwitchToArtifactMap keyed
			// broker, whatever the parameter is named.
			builder.RegisterType<WorldMapCommandFactory>()
				.As<IWorldMapCommandFactory>()
				.WithParameter(
					(p, c) => p.ParameterType == typeof(IInteractionArtifactViewOptionEventBroker),
					(_, ctx) => ctx.ResolveKeyed<IInteractionArtifactViewOptionEventBroker>(EventBrokerModule.ArtifactViewOptionEventBroker.SwitchToArtifactMap))
				.SingleInstance();

			builder.RegisterType<ArtifactCoordinatesGenerator>()
				.As<IArtifactCoordinatesGenerator>()
				.SingleInstance();

			builder.RegisterType<HitCoordinateCache>()
				.As<IHitCoordinateCache>()
				.SingleInstance();

			builder.RegisterType<HitCoordinatesLoader>()
				.As<IHitCoordinatesLoader>()
				.SingleInstance();

			// The provider is also registered as a message bus client, and one instance answers
			// requests for either service.
			builder.RegisterType<HitGeoCoordinateProvider>()
				.As<IHitGeoCoordinateProvider>()
				.As<Zaldaro.Messaging.IMessageBusClient>()
				.SingleInstance();
		}
	}
}
