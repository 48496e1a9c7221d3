// Stand-in for the artifact data provider events.
namespace Zaldaro.Analysis.DataProviders.Artifacts.ArtifactEventArgs
{
    public class ArtifactHitFilterTelemetryEventArgs : System.EventArgs
    {
        public Zaldaro.Artifacts.Filter.Api.HitDataContext HitDataContext { get; set; }
        public int HitCount { get; set; }
        public System.TimeSpan FetchDuration { get; set; }
    }
}
