/*
 * Initializes the LibVLCSharp core so that media playback can find libvlc's native libraries.
 */
namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public class VlcBootstrapper : IBootstrapper
    {
        public void Bootstrap()
        {
            LibVLCSharp.Shared.Core.Initialize();
        }
    }
}
