// Stand-in for Zaldaro.Manager.Attachments (the case attachment managers): only the members src/ uses.
namespace Zaldaro.Manager.Attachments
{
    public class CaseAttachmentContentManagerFactory : ICaseAttachmentContentManagerFactory
    {
    }

    public class CaseAttachmentManagerFactory : ICaseAttachmentManagerFactory
    {
    }

    public interface ICaseAttachmentContentManagerFactory
    {
    }

    public interface ICaseAttachmentManagerFactory
    {
    }
}
