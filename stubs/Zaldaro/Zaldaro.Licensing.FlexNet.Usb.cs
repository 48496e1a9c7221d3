// Stand-in for the FlexNet USB licence detection: no licence dongle is ever found.
using System;
using Zaldaro.Licensing.Interfaces.Usb;

namespace Zaldaro.Licensing.FlexNet.Usb
{
    public class UsbDriveDetector : IUsbDriveDetector
    {
    }

    public class UsbLicenseException : Exception
    {
        public UsbLicenseException(Exception inner) : base("The USB licence cannot be used.", inner)
        {
        }
    }
}
