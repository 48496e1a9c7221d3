// Stand-in for the FlexNet licence settings: the auto-release choices, kept in memory (off until set).
using Zaldaro.Licensing.Interfaces.Settings;

namespace Zaldaro.Licensing.FlexNet.Settings
{
    public class LicenseSettings : ILicenseSettings
    {
        public bool AutoReleaseClsLicenses { get; set; }
        public bool AutoReleaseLlsLicenses { get; set; }
        public bool GetAutoReleaseClsLicenses() => AutoReleaseClsLicenses;
        public bool GetAutoReleaseLlsLicenses() => AutoReleaseLlsLicenses;
    }
}
