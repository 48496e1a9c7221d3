// Stand-in for the licensing library's USB licence dongle detection interface.
namespace Zaldaro.Licensing.Interfaces.Usb
{
    public interface IUsbDriveDetector
    {
    }
}
