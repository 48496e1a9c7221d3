// Stand-in for the cloud insights (cloud accounts) library: only the members the program uses.
namespace Zaldaro.Axiom.Common.CloudInsights
{
    public interface IIconProvider { }
    public interface ICloudPlatformInfoProvider { }
    public class CloudPlatformInfoProvider : ICloudPlatformInfoProvider { }
    public interface ICloudAccountAcquirer { }
    public class CloudAccountAcquirer : ICloudAccountAcquirer { }
    public interface ICloudAccountFactory { }
    public class CloudAccountFactory : ICloudAccountFactory { }
}
