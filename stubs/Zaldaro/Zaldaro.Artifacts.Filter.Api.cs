// Stand-in for the artifact filter API: the data context of a hit list.
using Zaldaro.Axiom.Model.Case.Api.Filtering;

namespace Zaldaro.Artifacts.Filter.Api
{

    public class HitDataContext
    {
        public IFilter Filter { get; set; }
    }
}
