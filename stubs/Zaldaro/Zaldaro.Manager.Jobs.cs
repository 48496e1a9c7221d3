// Stand-in for the jobs manager: only the members the program uses.
namespace Zaldaro.Manager.Jobs
{
    public class JobsManager : Zaldaro.Jobs.IJobsManager
    {
        public void Register(object jobTypeKey, Zaldaro.Jobs.IJobFactory jobFactory) { }
    }
    public class JobReportersFactory : Zaldaro.Jobs.IJobProgressReporterFactory
    {
        public void AddJobProgressReporters(System.Collections.Generic.IEnumerable<Zaldaro.Jobs.IJobProgressReporter> reporters) { }
    }
    public interface IJobsHibernationServiceFactory { }
    public class JobsHibernationServiceFactory : IJobsHibernationServiceFactory { }
    public interface IJobsStartInfoManager { }
    public class JobsStartInfoManager : IJobsStartInfoManager { }
}
