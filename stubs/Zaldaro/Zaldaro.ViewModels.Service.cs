// Stand-in for Zaldaro.ViewModels.Service (the view-model services: restart, startup, garbage collection and timing): only the members src/ uses.
namespace Zaldaro.ViewModels.Service
{
    public class AttachmentStreamHelper : Zaldaro.ViewModels.Helpers.IAttachmentStreamHelper
    {
    }

    public interface IReadOnlyCollection
    {
    }

    public interface ISaveDocumentService
    {
    }

    public interface ITimeTracker
    {
    }

    public class IdleTracker : global::Zaldaro.Utilities.Timing.IIdleTracker
    {
        public void Start() { }
    }

    public class SaveDocumentService : ISaveDocumentService
    {
    }
}
