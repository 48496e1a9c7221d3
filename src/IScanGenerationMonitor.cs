using System;

namespace Zaldaro.IEF.Examine
{
    /// <summary>
    /// Watches the open case for newly started scans; disposing it stops the watching.
    /// </summary>
    public interface IScanGenerationMonitor : IDisposable
    {
    }
}
