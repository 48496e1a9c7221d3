// Stand-in for the Zaldaro.ApplicationSettings library: the program's settings, kept in a file of the trusted storage folder.
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Zaldaro.ApplicationSettings
{
    public enum SettingsKey
    {
        CheckForUpdatesOfflineEnabled,
        ApplicationVersion,
        SystemLocale,
        FullTextSearch,
        DefaultView,
        ForceSoftwareRendering,
        UseDarkTheme,
        MachineIdentifier,
        UserTempDirectory,
        UploadToReviewEnabled,
        EnableThornPdqHashing,
        ThornPdqModelPath,
        OVERRIDE_ATIX_CORP_PRODUCT_INTEGRATION,
        Culture,
        EnhancedCyberMode,
        UseCpuOnlyRenderMode,
        UseSoftwareRendering,
        Themes,
        UseContextSessionForHashSets,
        EXPLORE__ENABLE_TELEMETRY,
        Telemetry,
        TelemetryUniqueUserId,
        ProductVersion,
        CultureTwoLetterIsoCode,
    }

    public interface IApplicationSettings
    {
        T Get<T>(SettingsKey key);
        void Set<T>(SettingsKey key, T value);
        bool Exists(SettingsKey key);
    }

    public interface IAppSettingsGlobalDataStoreFactory
    {
        string GetTrustedStorageLocation();
        Zaldaro.ApplicationSettings.Api.IGlobalDataStore GetGlobalDataStore();
    }

    public class ApplicationSettingsDataProvider : IApplicationSettings
    {
        public static readonly IDictionary<SettingsKey, object> Defaults = new Dictionary<SettingsKey, object>();

        /// <summary>Values whose type has no text form: kept for this instance only.</summary>
        private readonly Dictionary<SettingsKey, object> _values;
        private readonly IAppSettingsGlobalDataStoreFactory _globalDataStoreFactory;

        public ApplicationSettingsDataProvider(IAppSettingsGlobalDataStoreFactory globalDataStoreFactory, IDictionary<SettingsKey, object> defaults)
        {
            _values = new Dictionary<SettingsKey, object>(defaults);
            _globalDataStoreFactory = globalDataStoreFactory;
        }

        /// <summary>A stored value first, then a value kept in memory or a default.</summary>
        public T Get<T>(SettingsKey key)
        {
            var stored = Stored(key);
            if (stored != null && TypeDescriptor.GetConverter(typeof(T)).CanConvertFrom(typeof(string)))
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(stored);
            return _values.TryGetValue(key, out var value) && value is T typed ? typed : default(T);
        }

        /// <summary>Values with a text form are written to the global data store, the others kept in memory.</summary>
        public void Set<T>(SettingsKey key, T value)
        {
            var converter = TypeDescriptor.GetConverter(typeof(T));
            if (!converter.CanConvertFrom(typeof(string)))
            {
                _values[key] = value;
                return;
            }
            using (var store = _globalDataStoreFactory.GetGlobalDataStore())
                store.ApplicationSetting.SetValue(key.ToString(), value == null ? null : converter.ConvertToInvariantString(value));
        }

        public bool Exists(SettingsKey key) => Stored(key) != null || _values.ContainsKey(key);

        private string Stored(SettingsKey key)
        {
            using (var store = _globalDataStoreFactory.GetGlobalDataStore())
                return store?.ApplicationSetting.GetValue(key.ToString())?.Value;
        }
    }

    /// <summary>
    /// The trusted storage location is the folder that the ZALDARO_EXAMINE_DATA environment variable names, else
    /// Zaldaro/AXIOM Examine in the user's local application data; the global data store is a file in it.
    /// </summary>
    public class AppSettingsGlobalDataStoreFactory : IAppSettingsGlobalDataStoreFactory
    {
        public const string LOCATION_VARIABLE = "ZALDARO_EXAMINE_DATA";
        private readonly Zaldaro.Io.Files.IEnvironment _environment;

        public AppSettingsGlobalDataStoreFactory(Zaldaro.Data.IDataStoreFactory dataStoreFactory,
            Zaldaro.Data.IDataStoreConfigurationFactory configurationFactory, Zaldaro.Io.Files.IEnvironment environment)
        {
            _environment = environment;
        }

        public string GetTrustedStorageLocation()
        {
            var location = _environment.GetEnvironmentVariable(LOCATION_VARIABLE);
            if (string.IsNullOrWhiteSpace(location))
                location = Path.Combine(_environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Zaldaro", "AXIOM Examine");
            Directory.CreateDirectory(location);
            return location;
        }

        public Zaldaro.ApplicationSettings.Api.IGlobalDataStore GetGlobalDataStore() =>
            new Zaldaro.ApplicationSettings.Api.GlobalDataStore(Path.Combine(GetTrustedStorageLocation(), "GlobalSettings.txt"));
    }

    public enum DefaultExplorerOption
    {
        Artifacts,
        FileSystem,
        Connections,
        SuperTimeline,
        Timeline,
        MediaExplorer,
        DateRange,
        DisplayTime,
    }
}
