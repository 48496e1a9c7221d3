using Zaldaro.Analysis.Data.DataSets;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    /// <summary>
    /// Connects the cache invalidator to the various sources that require properties indices to be invalidated.
    /// </summary>
    public class CacheInvalidatorBootstrapper : IBootstrapper
    {
        private readonly ICacheInvalidator _cacheInvalidator;
        private readonly IFilterCacheInvalidationSource _filterCacheInvalidationSource;

        public CacheInvalidatorBootstrapper(ICacheInvalidator cacheInvalidator, IFilterCacheInvalidationSource filterCacheInvalidationSource)
        {
            _cacheInvalidator = cacheInvalidator;
            _filterCacheInvalidationSource = filterCacheInvalidationSource;
        }

        /// <summary>
        /// Registers the filter source with the cache invalidator, so changes it reports invalidate
        /// the cached indices.
        /// </summary>
        public void Bootstrap()
        {
            _cacheInvalidator.Register(_filterCacheInvalidationSource);
        }
    }
}
