// Stand-in for the Zaldaro jobs library: a job's id and status report, kept as set.
using System;

namespace Zaldaro.Jobs
{
    public interface IJobFactory
    {
        object JobTypeKey { get; }
    }

    public interface IJobsManager
    {
        void Register(object jobTypeKey, IJobFactory jobFactory);
    }

    public interface IJobProgressReporter
    {
    }

    public interface IJobProgressReporterFactory
    {
        void AddJobProgressReporters(System.Collections.Generic.IEnumerable<IJobProgressReporter> reporters);
    }


    public class JobId
    {
        public object JobTypeKey { get; set; }
    }

    public class JobStatusReport
    {
        public JobActionStatus JobActionStatus { get; set; }
        public TimeSpan? Duration { get; set; }
        public double PercentComplete { get; set; }
    }

    public class JobActionStatus
    {
        public string Id { get; set; }
        public bool HasEnded { get; set; }
    }
}
namespace Zaldaro.Jobs
{
    public class ChatThreadJobFactory : IJobFactory { public object JobTypeKey { get; } = new global::Zaldaro.Model.JobKeys.ChatThreadJobKey(); }
    public class RelationshipJobFactory : IJobFactory { public object JobTypeKey { get; } = new global::Zaldaro.Model.JobKeys.RelationshipJobKey(); }
    public class RemoveEvidenceJobFactory : IJobFactory { public object JobTypeKey { get; } = new global::Zaldaro.Model.JobKeys.RemoveEvidenceJobKey(); }
    public class IndexingJobFactory : IJobFactory { public object JobTypeKey { get; } = new global::Zaldaro.Model.JobKeys.IndexingJobKey(); }
    public class BeginJobEventArgs : System.EventArgs { }
}
