// Stand-in for Zaldaro.Manager.Helpers (the manager helpers): only the members src/ uses.
namespace Zaldaro.Manager.Helpers
{
    public class ExamineUserScanHelper : IExamineUserScanHelper
    {
    }

    public interface IExamineUserScanHelper
    {
    }

    public interface ISourceFragmentHelper
    {
    }

    public class SourceFragmentHelper : ISourceFragmentHelper
    {
    }
}
