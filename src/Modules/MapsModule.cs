/*
 * Registers the map settings, map server, network, geolocation and map search services with
 * Autofac, each as a single instance shared by everything resolved from the container.
 */
using Autofac;
using Zaldaro.Controls.TelerikWpf.Maps.Server;
using Zaldaro.Utilities.Helpers;
using Zaldaro.Utilities.Maps;
using Zaldaro.ViewModels.Settings.Maps;
using Zaldaro.ViewModels.HitViews.WorldMap;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// The autofac module for things related to GeoLocation recognized artifacts.
    /// </summary>
    internal class MapsModule : Module
    {
        /// <summary>
        /// Handed to the NetworkHelper constructor below; that class decides its unit.
        /// </summary>
        private const int TIMEOUT = 2;
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<MapSettingsService>().As<IMapSettingsService>().SingleInstance().OnActivating(c =>
            {
                // Runs once, when the single instance is first created, so consumers receive
                // settings already loaded.
                c.Instance.Load();
            });
            builder.RegisterType<MapServerStateProvider>().As<IMapServerStateProvider>().SingleInstance();
            builder.RegisterType<MapServerStateBuilder>().As<IMapServerStateBuilder>().SingleInstance();
            builder.Register(_ => new NetworkHelper(TIMEOUT)).As<INetworkHelper>().SingleInstance();
            builder.RegisterType<MapServerUrlService>().As<IMapServerUrlService>().SingleInstance();
            // Built by a lambda so the service gets a directly created HTTP client factory instead
            // of a container-resolved one.
            builder.Register(_ => new GeoLocationService(new DefaultHttpClientFactory())).As<IGeoLocationService>().SingleInstance();
            builder.RegisterType<MapSearchViewModel>().As<IMapSearchViewModel>().SingleInstance();
        }
    }
}
