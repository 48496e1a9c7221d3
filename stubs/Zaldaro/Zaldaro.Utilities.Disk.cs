// Stand-in for Zaldaro.Utilities.Disk: the temp file manager.
using System;

namespace Zaldaro.Utilities.Disk
{
    public interface ITempFileManager : IDisposable
    {
    }

    public class TempFileManager : ITempFileManager
    {
        public TempFileManager(string trustedStorageLocation) { }
        public void Dispose() { }
    }
}
