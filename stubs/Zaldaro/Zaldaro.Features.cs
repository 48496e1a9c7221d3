// Stand-in for the feature flags library: only the members the program uses.
namespace Zaldaro.Features
{
    public interface IFeature
    {
        bool Enabled { get; }
    }

    public static class ExamineFeatureFlags
    {
        public const string EXAMINE_FULL_FEATURE_FLAG = "ExamineFull";
        public const string AXIOM_CORPORATE_FEATURE_FLAG = "AxiomCorporate";
        public const string STANDALONE_EXAMINE_FEATURE_GUID = "StandaloneExamine";
        public const string LOG_EXPLORER = "LogExplorer";
        public const string PASSWARE_FEATURE_FLAG = "Passware";
        public const string NCF_FEATURE_FLAG = "Ncf";
        public const string CASE_DASHBOARD_CLOUD_INSIGHTS_FEATURE = "CaseDashboardCloudInsights";
        public const string DIAGNOSTICS_MENU_FLAG = "DiagnosticsMenu";
        public const string FEATURE_IPC = "Ipc";
        public const string FEATURE_TIMING_LOG = "TimingLog";
        public const string PROJECT_GOOSE = "ProjectGoose";
        public const string PROJECT_OSLO = "ProjectOslo";
        public const string REVIEW_ONLINE = "ReviewOnline";
        public const string UPLOAD_TO_REVIEW_FEATURE = "UploadToReview";
    }

    /// <summary>Answers for the flags it knows (true/false), null for the others.</summary>
    public interface IFeatureProvider
    {
        bool? IsEnabled(string flag);
    }

    public interface IFeatureManager
    {
        void Open();
        void AddProvider(IFeatureProvider provider);
        IFeature this[string flag] { get; }
    }

    /// <summary>
    /// A flag is on as the runtime features set it, else as the first provider that knows it says, else as its
    /// definition says (off when it has none). Features are read live.
    /// </summary>
    public class FeatureManager : IFeatureManager
    {
        private readonly System.Func<System.Collections.Generic.IDictionary<string, bool>> _loadDefinitions;
        private readonly System.Collections.Generic.List<IFeatureProvider> _providers = new System.Collections.Generic.List<IFeatureProvider>();
        private System.Collections.Generic.IDictionary<string, bool> _definitions = new System.Collections.Generic.Dictionary<string, bool>();

        public FeatureManager(System.Func<System.Collections.Generic.IDictionary<string, bool>> loadDefinitions) => _loadDefinitions = loadDefinitions;

        public void Open() => _definitions = _loadDefinitions();
        public void AddProvider(IFeatureProvider provider) => _providers.Add(provider);
        public IFeature this[string flag] => new Feature(() => IsEnabled(flag));

        private bool IsEnabled(string flag)
        {
            var runtime = RuntimeFeatures.RuntimeFeatureProvider.Get(flag);
            if (runtime.HasValue)
                return runtime.Value;
            foreach (var provider in _providers)
            {
                var answer = provider.IsEnabled(flag);
                if (answer.HasValue)
                    return answer.Value;
            }
            return _definitions.TryGetValue(flag, out var defined) && defined;
        }

        private sealed class Feature : IFeature
        {
            private readonly System.Func<bool> _enabled;
            public Feature(System.Func<bool> enabled) => _enabled = enabled;
            public bool Enabled => _enabled();
        }
    }

    /// <summary>A feature the manager defines; the stand-in defines none by id.</summary>
    public class FeatureDefinition
    {
        public System.Guid Id { get; set; }
    }

    public static class FeatureManagerExtensions
    {
        public static System.Collections.Generic.IEnumerable<FeatureDefinition> GetDefinedFeatures(this IFeatureManager featureManager) =>
            System.Linq.Enumerable.Empty<FeatureDefinition>();
    }
}
