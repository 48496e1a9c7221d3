/*
 * Registers the telemetry pipeline: id and time-tracking services, Goose telemetry options built
 * from the app settings, several keyed analytics managers, and the TelemetryCapture singleton that
 * sends events through them. A GoogleAnalytics4ManagerFactory and a GainsightManagerFactory are
 * each built once from the user and session ids of ITelemetryIdProvider. TelemetryCapture wraps a
 * classic Google Analytics manager and three keyed managers in a MultiAnalyticsManager. The
 * REY_GA4_MANAGER_KEY manager is kept apart and starts tracking only when that key is resolved.
 */
using System.Collections.Generic;
using Autofac;
using CSharpAnalytics;
using Zaldaro.Analytics;
using Zaldaro.Analytics.Activities;
using Zaldaro.Analytics.ApplicationInsights;
using Zaldaro.Analytics.GainsightTracker;
using Zaldaro.Analytics.GoogleAnalytics;
using Zaldaro.Analytics.GoogleAnalytics4.Tracker;
using Zaldaro.Axiom.Filter.Api;
using Zaldaro.Controls.ViewModels.Dialogs;
using Zaldaro.ViewModels.InteractionEventArgs.Telemetry.Timing;
using Zaldaro.Logging;
using Zaldaro.Utilities.Exceptions;
using Zaldaro.Model.Case.CaseTypes;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.ApplicationSettings;
using Zaldaro.Messaging;
using Zaldaro.IEF.Examine.Goose;
using Zaldaro.IEF.Examine.Telemetry;
using Zaldaro.IEF.Examine.Telemetry.Converters;
using System.Linq;
using System.Configuration;
using Zaldaro.IEF.Examine.Telemetry.Providers;
using Zaldaro.IEF.Examine.Telemetry.Wrappers;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.DependencyInjection;

namespace Zaldaro.IEF.Examine.Modules.EarlyModules
{
    class EarlyTelemetryModule : Module
    {
        /// <summary>
        /// These public keys name the keyed IProductAwareAnalyticsManager registrations below;
        /// resolving a manager requires the matching string.
        /// </summary>
        public const string EXAMINE_GA4_MANAGER_KEY = "EXAMINE_GA4_MANAGER_KEY";
        public const string EXAMINE_GAINSIGHT_MANAGER_KEY = "EXAMINE_GAINSIGHT_MANAGER_KEY";
        public const string EXAMINE_APPLICATION_INSIGHTS_MANAGER_KEY = "EXAMINE_APPLICATION_INSIGHTS_MANAGER_KEY";
        
        public const string REY_GA4_MANAGER_KEY = "REY_GA4_MANAGER_KEY";

        /// <summary>
        /// App-settings key whose value, when present, replaces REY_GA4_MEASUREMENT_ID as the
        /// measurement id of the REY_GA4_MANAGER_KEY manager.
        /// </summary>
        public const string REY_EDIN_GA4_ID = "ReyAndEdinGA4Id";

        /// <summary>
        /// App-settings key for the Application Insights connection string; AppSettings returns
        /// null when the key is absent.
        /// </summary>
        private const string APPLICATION_INSIGHTS_CONNECTION_STRING_CONFIGURATION_KEY = "Application Insights Connection String";
        private const string GAINSIGHT_API_KEY = "<GAINSIGHT_API_KEY>";

        private const string REY_GA4_PROPERTY_ID = "NotInUse";
        private const string REY_GA4_MEASUREMENT_ID = "<REY_GA4_MEASUREMENT_ID>";
        private const string REY_GA4_API_SECRET = "NotInUse";
        
        private const string EXAMINE_GA4_PROPERTY_ID = "notInUse";
        private const string EXAMINE_GA4_MEASUREMENT_ID = "<EXAMINE_GA4_MEASUREMENT_ID>";
        private const string EXAMINE_GA4_API_SECRET = "notInUse";

        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<TelemetryIdProvider>()
                .As<ITelemetryIdProvider>()
                .SingleInstance();

            builder.RegisterType<TelemetryTimeTrackerManager>()
                .As<ITelemetryTimeTrackerManager>()
                .SingleInstance();

            // The Goose options are configured from the app settings (TELEMETRY_ENABLED) by
            // ConfigureOptions; IOptions builds them from the configuration it registers.
            var appSettings = ConfigurationManager.AppSettings;
            // Copies every app setting into an in-memory Microsoft.Extensions configuration so
            // that ConfigureOptions can read it.
            var appSettingsConfiguration = Microsoft.Extensions.Configuration.MemoryConfigurationBuilderExtensions.AddInMemoryCollection(
                new Microsoft.Extensions.Configuration.ConfigurationBuilder(), appSettings.AllKeys.ToDictionary(k => k, k => appSettings[k])).Build();
            // ConfigureOptions fills a throwaway ServiceCollection; only its
            // IConfigureOptions<GooseTelemetryOptions> descriptors are carried into Autofac, and
            // any other descriptors it adds are dropped.
            foreach (var configureOptions in new ServiceCollection().ConfigureOptions(appSettingsConfiguration)
                         .Where(d => d.ServiceType == typeof(IConfigureOptions<GooseTelemetryOptions>)))
            {
                builder.RegisterInstance((IConfigureOptions<GooseTelemetryOptions>)configureOptions.ImplementationInstance);
            }
            builder.RegisterType<OptionsFactory<GooseTelemetryOptions>>().As<IOptionsFactory<GooseTelemetryOptions>>();
            // OptionsManager is a singleton and caches the value built through OptionsFactory, so
            // the configure actions run once, on the first request for Value.
            builder.RegisterType<OptionsManager<GooseTelemetryOptions>>().As<IOptions<GooseTelemetryOptions>>().SingleInstance();

            // Lets consumers depend on GooseTelemetryOptions directly, holding the value read on
            // first resolution.
            builder.Register(ctx =>
            {
                var optionsContainer = ctx.Resolve<IOptions<GooseTelemetryOptions>>();

                return optionsContainer.Value;
            })
            .AsSelf()
            .SingleInstance();

            // One GA4 factory is shared by the EXAMINE_GA4_MANAGER_KEY and REY_GA4_MANAGER_KEY
            // managers, so both report the same user id, session id, assembly name and product
            // version.
            builder.Register(ctx =>
            {
                var id = ctx.Resolve<ITelemetryIdProvider>();
                var setup = new GoogleAnalytics4SetupConfigurationPackage(id.UserId,
                    id.SessionId, ProductInfoProvider.AssemblyName,
                    ProductInfoProvider.ProductVersion);

                return new GoogleAnalytics4ManagerFactory(setup);
            })
            .AsSelf()
            .SingleInstance();

            // Built from EXAMINE_GA4_MEASUREMENT_ID; unlike the REY manager, StartTracking is not
            // called in this registration.
            builder.Register(c =>
                {
                    var ga4ManagerFactory = c.Resolve<GoogleAnalytics4ManagerFactory>();
                    var ga4Manager = ga4ManagerFactory.Create("notInUse", EXAMINE_GA4_MEASUREMENT_ID, "notInUse");

                    return ga4Manager;
                })
                .Keyed<IProductAwareAnalyticsManager>(EXAMINE_GA4_MANAGER_KEY)
                .SingleInstance();

            // Packages the same ids and product details as the GA4 setup for a single Gainsight
            // factory, which the EXAMINE_GAINSIGHT_MANAGER_KEY manager uses.
            builder.Register(ctx =>
                {
                    var id = ctx.Resolve<ITelemetryIdProvider>();
                    var setup = new GainsightAppConfiguration(id.UserId, id.SessionId, ProductInfoProvider.AssemblyName, ProductInfoProvider.ProductVersion);

                    return new GainsightManagerFactory(setup);
                })
                .AsSelf()
                .SingleInstance();

            builder.Register(c =>
                {
                    var gainsightFactory = c.Resolve<GainsightManagerFactory>();
                    var gainsightManager = gainsightFactory.Create(GAINSIGHT_API_KEY);

                    return gainsightManager;
                })
                .Keyed<IProductAwareAnalyticsManager>(EXAMINE_GAINSIGHT_MANAGER_KEY)
                .SingleInstance();

            // This factory gets only the session id, not the user id. The connection string is
            // read on first resolution and is null when the setting is absent; the wrapper
            // receives it as is.
            builder.Register(c =>
                {
                    var id = c.Resolve<ITelemetryIdProvider>();
                    var factory = new ApplicationInsightsManagerFactory(id.SessionId, ProductInfoProvider.AssemblyName, ProductInfoProvider.ProductVersion);
                    var connectionString = ConfigurationManager.AppSettings[APPLICATION_INSIGHTS_CONNECTION_STRING_CONFIGURATION_KEY];

                    return new ApplicationInsightsManagerWrapper(factory, connectionString);
                })
                .Keyed<IProductAwareAnalyticsManager>(EXAMINE_APPLICATION_INSIGHTS_MANAGER_KEY)
                .SingleInstance();

            // Resolving REY_GA4_MANAGER_KEY chooses the measurement id and starts tracking; as a
            // singleton, StartTracking runs at most once per container.
            builder.Register(c =>
                {
                    var rawAppSettings = ConfigurationManager.AppSettings;

                    var appSettings =
                        rawAppSettings
                            .AllKeys
                            .ToDictionary(k => k, k => rawAppSettings[k]);

                    var googleAnalytics4MeasurementId = REY_GA4_MEASUREMENT_ID;

                    string findMe;
                    // When the ReyAndEdinGA4Id setting exists, its value becomes the measurement
                    // id; otherwise REY_GA4_MEASUREMENT_ID stays in use.
                    if (appSettings.TryGetValue(REY_EDIN_GA4_ID, out findMe))
                    {
                        googleAnalytics4MeasurementId = findMe;
                    }

                    var factory = c.Resolve<GoogleAnalytics4ManagerFactory>();
                    var findyouGa = factory.Create("NotInUse", googleAnalytics4MeasurementId, "NotInUse");

                    findyouGa.StartTracking();

                    return findyouGa;
                })
                .Keyed<IProductAwareAnalyticsManager>(REY_GA4_MANAGER_KEY)
                .SingleInstance();

            // Runs on first resolution of TelemetryCapture. It also resolves the message bus,
            // settings, dialog service, UI event runner, portable case tracker and case types, and
            // creates three keyed managers if they don't yet exist.
            builder.Register(c =>
                {
                    var activityFactory = new ActivityFactory();

                    var googleFactory = new AnalyticsManagerFactory(ProductInfoProvider.AssemblyName,
                        ProductInfoProvider.ProductVersion, true, new ExceptionStringFormatter(), new WpfAutoMeasurement());

                    var filterDateConverter = new DateFilterConverter();
                    var filterTimeConverter = new TimeFilterConverter();

                    var converters = new Dictionary<System.Type, ITelemetryStringConverter>
                    {
                        {typeof (DateFilter), filterDateConverter},
                        {typeof (TimeFilter), filterTimeConverter},
                    };

                    // The same dictionary object is passed to each aggregate converter, and the
                    // AND and OR entries are added after construction. In the end it maps four
                    // filter types, including both aggregate types.
                    var andConverter = new AggregateFilterConverter("AND", converters);
                    converters.Add(typeof(AggregateAndFilter), andConverter);

                    var orConverter = new AggregateFilterConverter("OR", converters);
                    converters.Add(typeof(AggregateOrFilter), orConverter);

                    var messageBus = c.Resolve<IMessageBus>();
                    var appSettings = c.Resolve<IApplicationSettings>();
                    var dialogService = c.Resolve<IDialogService>();
                    var eventHandlerRunner = c.Resolve<IEventHandlerRunner>();
                    var portableCaseTracker = c.Resolve<IPortableCaseTracker>();
                    var caseTypes = c.Resolve<ICaseTypes>();

                    var googleAnalyticsManager = googleFactory.CreateGoogleAnalyticsManager<TelemetryDimension>("<GOOGLE_ANALYTICS_TRACKING_ID>", TelemetryCaptureTextMetricHelper.GOOGLE_METRIC_MAPPING, 100d);

                    // Order: classic Google Analytics, then the GA4, Application Insights and
                    // Gainsight keyed managers; the REY manager is not included.
                    var compositeAnalyticsManager = new MultiAnalyticsManager(new IAnalyticsManager[]
                    {
                        googleAnalyticsManager,
                        c.ResolveKeyed<IProductAwareAnalyticsManager>(EXAMINE_GA4_MANAGER_KEY),
                        c.ResolveKeyed<IProductAwareAnalyticsManager>(EXAMINE_APPLICATION_INSIGHTS_MANAGER_KEY),
                        c.ResolveKeyed<IProductAwareAnalyticsManager>(EXAMINE_GAINSIGHT_MANAGER_KEY),
                    });

                    // One instance serves both ITelemetryCapture and the concrete TelemetryCapture
                    // type.
                    return new TelemetryCapture(messageBus, activityFactory, compositeAnalyticsManager,
                        appSettings, dialogService, eventHandlerRunner, converters, portableCaseTracker, caseTypes);
                })
                .As<ITelemetryCapture>()
                .AsSelf()
                .SingleInstance();
        }
    }
}
