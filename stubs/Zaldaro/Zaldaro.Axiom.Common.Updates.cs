// Stand-in for Zaldaro.Axiom.Common.Updates (the update helpers: URL redirector, version helper, registry writer, offline checker): only the members src/ uses.
namespace Zaldaro.Axiom.Common.Updates
{
    public interface IOfflineUpdateChecker
    {
    }

    public interface IRegistryWriter
    {
    }

    public interface IUpdateUrlRedirector
    {
    }

    public interface IVersionHelper
    {
    }

    public class OfflineUpdateChecker : IOfflineUpdateChecker
    {
    }

    public class UpdateUrlRedirector : IUpdateUrlRedirector
    {
    }

    public class VersionHelper : IVersionHelper
    {
    }

    public class RegistryWriter : IRegistryWriter
    {
        public RegistryWriter(string productName) { }
    }
}
