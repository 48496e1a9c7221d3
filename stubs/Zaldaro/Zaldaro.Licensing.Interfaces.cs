// Stand-in for the FlexNet-based licensing interfaces (nothing is licensed): only the members the program uses.
namespace Zaldaro.Licensing.Interfaces
{
    public interface IFeature
    {
        string Name { get; }
        bool IsLicensed { get; set; }
    }

    public interface ILicenseManager
    {
        bool IsExiting { get; set; }
        bool FeaturesAreLicensed(params IFeature[] features);
    }

    public interface IZaldaroLicenseManager
    {
        event System.EventHandler ZaldaroLicensedFeaturesChanged;
        ILicenseManager LicenseManager { get; }
        System.Windows.Input.ICommand ShowLicenseDialogCommand { get; set; }
        System.Threading.Tasks.Task<Result.Result<System.Collections.Generic.IReadOnlyCollection<LicenseMetadata>, System.Collections.Generic.IReadOnlyCollection<Result.LicensingError>>> OpenLicenseSources();
        System.Collections.Generic.IEnumerable<IFeature> GetAllFeatures();
        bool IsSmsFeatureValidOnDate(System.DateTime date);
        bool ShowLicenseLoadedDialog();
        bool IsExistingLicenseValid();
        bool HasValidEmailExplorerFeature();
        System.Threading.Tasks.Task TryReleaseClsLicense();
        System.Threading.Tasks.Task TryReleaseLlsLicense(bool shouldLingerForPendingJobs);
    }

    public interface IZaldaroLicenseManagerFactory
    {
        IZaldaroLicenseManager Create(IFeature[] features, string trustedStorageLocation, Settings.ILicenseSettings licenseSettings,
            Zaldaro.Logging.ILogger logger, Proxy.IProxyCredentialsProvider proxyCredentialsProvider);
    }

    public class LicenseMetadata
    {
        public System.DateTime SmsStartDate { get; set; }
        public string TestGroup { get; set; }
        public string Status { get; set; }
    }
}
