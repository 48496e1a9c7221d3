// Stand-in for the case model's type id factory.
using Zaldaro.Axiom.Model.Case.Api.TypeId.Interfaces;

namespace Zaldaro.Axiom.Model.Case.Api.TypeId.Impl
{
    public class TypeIdFactory : ITypeIdFactory
    {
        public static TypeIdFactory CreateDefaultInstance() => new TypeIdFactory();
    }
}
