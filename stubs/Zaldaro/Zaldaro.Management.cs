// Stand-in for Zaldaro.Management (the WMI searcher factory): only the members src/ uses.
namespace Zaldaro.Management
{
    public interface IManagementObjectSearcherFactory
    {
    }

    public class ManagementObjectSearcherFactory : IManagementObjectSearcherFactory
    {
    }

    public interface IManagementObjectToPartitionedDriveInfoConverter
    {
    }

    public class ManagementObjectToPartitionedDriveInfoConverter : IManagementObjectToPartitionedDriveInfoConverter
    {
    }
}
