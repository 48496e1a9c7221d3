using System.Collections.Generic;
using Zaldaro.Jobs;
using Zaldaro.Analysis.DataProviders.PostProcessing;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    /// <summary>
    /// Ensures the Jobs Subsystem is ready for Examine.
    /// </summary>
    public class JobsBootstrapper : IBootstrapper
    {
        private readonly IJobProgressReporterFactory _jobProgressReporterFactory;
        private readonly ICustomJobReporterProvider _customJobReporterProvider;
        private readonly IJobsManager _postProcessingManager;
        private readonly IEnumerable<IJobFactory> _jobFactories;

        /// <summary>
        /// Initializes a new instance of the <see cref="JobsBootstrapper"/> class.
        /// </summary>
        public JobsBootstrapper(
            IJobProgressReporterFactory jobProgressReporterFactory,
            ICustomJobReporterProvider customJobReporterProvider,
            IJobsManager postProcessingManager,
            IEnumerable<IJobFactory> jobFactories)
        {
            _jobProgressReporterFactory = jobProgressReporterFactory;
            _customJobReporterProvider = customJobReporterProvider;
            _postProcessingManager = postProcessingManager;
            _jobFactories = jobFactories;
        }

        /// <summary>
        /// Ensures that job reporters and job factories are registered.
        /// </summary>
        public void Bootstrap()
        {
            // Reporters are added before job factories are registered, and each factory registers
            // under its own JobTypeKey.
            _jobProgressReporterFactory.AddJobProgressReporters(_customJobReporterProvider.CustomReporters);
            foreach (var jobFactory in _jobFactories)
            {
                _postProcessingManager.Register(jobFactory.JobTypeKey, jobFactory);
            }
        }
    }
}
