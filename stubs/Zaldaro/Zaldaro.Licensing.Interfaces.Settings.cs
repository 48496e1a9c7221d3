// Stand-in for the licensing library's settings interface.
namespace Zaldaro.Licensing.Interfaces.Settings
{
    public interface ILicenseSettings
    {
        bool GetAutoReleaseClsLicenses();
        bool GetAutoReleaseLlsLicenses();
    }
}
