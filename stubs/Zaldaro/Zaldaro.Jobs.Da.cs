// Stand-in for the Zaldaro data analytics jobs: the AI models chosen for a job.
using System.Collections.Generic;
using Zaldaro.Analytics.Statistics.Environment;

namespace Zaldaro.Jobs.Da
{

    public class ZaldaroAiModelsSelectedTelemetryEventArgs : System.EventArgs
    {
        public IReadOnlyDictionary<string, IEnumerable<string>> SelectedModels { get; set; }
        public IGpuDiagnostics GpuDiagnostics { get; set; }
    }
}
namespace Zaldaro.Jobs.Da
{
    public interface IJobSerializer { }
    public class CPSAnalysisJobFactory : Zaldaro.Jobs.IJobFactory { public object JobTypeKey { get; } = new global::Zaldaro.Model.JobKeys.CPSAnalysisJobKey(); }
}
