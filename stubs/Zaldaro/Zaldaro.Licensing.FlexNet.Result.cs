// Stand-in for the FlexNet licensing errors' user texts.
using Zaldaro.Licensing.Interfaces.Result;

namespace Zaldaro.Licensing.FlexNet.Result
{
    public static class LicensingErrorMessageProvider
    {
        public static string Convert(LicensingError error) =>
            error == LicensingError.NoLicenseSourceFound ? "No licence source could be found." : error.ToString();
    }
}
