// Stand-in for the FlexNet licence manager: it refuses every licence (no feature is licensed, opening the licence sources gives an error result).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.Licensing.Interfaces.Proxy;
using Zaldaro.Licensing.Interfaces.Result;
using Zaldaro.Licensing.Interfaces.Settings;
using Zaldaro.Logging;

namespace Zaldaro.Licensing.FlexNet
{
    public class ZaldaroLicenseManagerFactory : IZaldaroLicenseManagerFactory
    {
        public IZaldaroLicenseManager Create(IFeature[] features, string trustedStorageLocation, ILicenseSettings licenseSettings,
            ILogger logger, IProxyCredentialsProvider proxyCredentialsProvider) => new ZaldaroLicenseManager();
    }

    public class ZaldaroLicenseManager : IZaldaroLicenseManager
    {
        public event EventHandler ZaldaroLicensedFeaturesChanged;
        public ILicenseManager LicenseManager { get; } = new LicenseManager();
        public ICommand ShowLicenseDialogCommand { get; set; }
        /// <summary>The licences this manager was asked to release, in order ("CLS", "LLS").</summary>
        public List<string> ReleaseRequests { get; } = new List<string>();

        public Task<Result<IReadOnlyCollection<LicenseMetadata>, IReadOnlyCollection<LicensingError>>> OpenLicenseSources() =>
            Task.FromResult(new Result<IReadOnlyCollection<LicenseMetadata>, IReadOnlyCollection<LicensingError>>(
                null, new[] { LicensingError.NoLicenseSourceFound }, false));

        public IEnumerable<IFeature> GetAllFeatures() => Enumerable.Empty<IFeature>();
        public bool IsSmsFeatureValidOnDate(DateTime date) => false;
        public bool ShowLicenseLoadedDialog() => false;
        public bool IsExistingLicenseValid() => false;
        public bool HasValidEmailExplorerFeature() => false;

        public Task TryReleaseClsLicense()
        {
            ReleaseRequests.Add("CLS");
            return Task.CompletedTask;
        }

        public Task TryReleaseLlsLicense(bool shouldLingerForPendingJobs)
        {
            ReleaseRequests.Add("LLS");
            return Task.CompletedTask;
        }
    }

    public class LicenseManager : ILicenseManager
    {
        public bool IsExiting { get; set; }
        public bool FeaturesAreLicensed(params IFeature[] features) => false;
    }

    public class TrustedStorageLocationException : Exception
    {
        public TrustedStorageLocationException(Exception caught) : base("The trusted storage location cannot be used.", caught) => CaughtException = caught;
        public Exception CaughtException { get; }
    }
}
