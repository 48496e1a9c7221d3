// Stand-in for the cloud licence features (they follow the refusing licence): only the members the program uses.
namespace Zaldaro.Cloud.Licensing
{
    public interface ICloudLicenseFeatureDictionary { }
    public class CloudLicenseFeatureDictionary : ICloudLicenseFeatureDictionary { }
    public interface ICloudLicenseFeaturesProvider { }
    public class CloudLicenseFeaturesProvider : ICloudLicenseFeaturesProvider { }
    public interface ICloudLicenseFeatureManager { }
    public class CloudLicenseFeatureManager : ICloudLicenseFeatureManager { }
}
