// Stand-in for the case filtering model: a filter is the filters it combines.
using System.Collections.Generic;

namespace Zaldaro.Axiom.Model.Case.Api.Filtering
{

    public interface IFilter : IEnumerable<IFilter>
    {
    }
}
