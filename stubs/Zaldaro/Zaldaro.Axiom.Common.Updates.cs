// Stand-in for Zaldaro.Axiom.Common.Updates (the update helpers: URL redirector, version helper, registry writer, offline checker): only the members src/ uses.
namespace Zaldaro.Axiom.Common.Updates
{
    public interface IOfflineUpdateChecker
    {
        void PromptOfflineUpdate();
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

    /// <summary>No offline update package is looked for, so there is nothing to prompt.</summary>
    public class OfflineUpdateChecker : IOfflineUpdateChecker
    {
        public void PromptOfflineUpdate() { }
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
