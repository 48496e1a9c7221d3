// Stand-in for Zaldaro.Axiom.Model.Case.Api.Options (the reprocessing options): only the members src/ uses.
namespace Zaldaro.Axiom.Model.Case.Api.Options
{
    public interface IReprocessOptionsConverter
    {
    }

    public class ReprocessOptionsConverter : IReprocessOptionsConverter
    {
    }
}
