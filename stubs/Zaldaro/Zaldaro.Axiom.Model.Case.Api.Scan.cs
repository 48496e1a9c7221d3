// Stand-in for the case model's scans: only the scan type the program counts.
namespace Zaldaro.Axiom.Model.Case.Api.Scan
{
    public interface IScan
    {
    }
}
