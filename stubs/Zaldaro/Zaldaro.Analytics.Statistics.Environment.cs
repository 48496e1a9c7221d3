// Stand-in for the Zaldaro.Analytics environment statistics: the GPU diagnostics of a machine.
using System.Collections.Generic;

namespace Zaldaro.Analytics.Statistics.Environment
{

    public interface IGpuDiagnostics
    {
        IReadOnlyCollection<string> AllCudaDeviceNames { get; }
    }
}
