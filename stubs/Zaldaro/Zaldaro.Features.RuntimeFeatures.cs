// Stand-in for the runtime feature switches of the feature flags library: one store for the whole process.
using System.Collections.Concurrent;

namespace Zaldaro.Features.RuntimeFeatures
{
    public class RuntimeFeatureProvider
    {
        private static readonly ConcurrentDictionary<string, bool> Values = new ConcurrentDictionary<string, bool>();

        public void SetFeature(string flag, bool enabled) => Values[flag] = enabled;

        internal static bool? Get(string flag) => Values.TryGetValue(flag, out var value) ? value : (bool?)null;
    }
}
