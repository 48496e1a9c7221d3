/*
 * Registers route calculation, colouring, selection and context services as container-wide
 * singletons, so every consumer of a route interface shares one instance.
 */
using Autofac;

using Zaldaro.Analysis.DataProviders.Routes;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.HitViews.Route;

using System.Reflection;
using System.Windows;

namespace Zaldaro.IEF.Examine.Modules
{
	internal class RoutesModule : Autofac.Module
	{
		protected override void Load(ContainerBuilder builder)
		{
			builder.RegisterType<RouteCalculator>()
				.As<IRouteCalculator>()
				.SingleInstance();

			builder.RegisterType<RoutesService>()
				.As<IRoutesService>()
				.SingleInstance();

			// Any constructor parameter of type Application receives Application.Current. That
			// value is read when the singleton is first resolved and then kept for the container's
			// lifetime.
			builder.RegisterType<RouteColorProvider>()
				.As<IRouteColorProvider>()
				.WithParameter((pi, _) => pi.ParameterType == typeof(System.Windows.Application), (_, ctx) => System.Windows.Application.Current)

				.SingleInstance();

			builder.RegisterType<RouteProvider>()
				.As<IRouteProvider>()
				.SingleInstance();

			builder.RegisterType<ToggleRouteSelectedStateCommand>()
				.As<IToggleRouteSelectedStateCommand>()
				.SingleInstance();

			builder.RegisterType<RouteSettingsFactory>()
				.As<IRouteSettingsFactory>()
				.SingleInstance();

			builder.RegisterType<RouteSelectionTracker>()
				.As<IRouteSelectionTracker>()
				.SingleInstance();

			builder.RegisterType<RouteContextProvider>()
				.As<IRouteContextProvider>()
				.SingleInstance();

			// One RouteContextService instance is returned both for the route context service and
			// for a message bus client request.
			builder.RegisterType<RouteContextService>()
				.As<IRouteContextService>()
				.As<Zaldaro.Messaging.IMessageBusClient>()
				.SingleInstance();
		}
	}
}
