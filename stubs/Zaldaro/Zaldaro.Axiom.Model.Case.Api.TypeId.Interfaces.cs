// Stand-in for the case model's type ids: only the members the program uses.
namespace Zaldaro.Axiom.Model.Case.Api.TypeId.Interfaces
{
    public interface ITypeIdFactory { }

    public class AlternateConnectionToTypeConverter : Zaldaro.Axiom.Model.Case.Api.TypeId.Interfaces.IAlternateConnectionToTypeConverter<string>
    {
    }

    public class ConnectionNodeTypeHitSetConverter : Zaldaro.Axiom.Model.Case.Api.TypeId.Interfaces.IConnectionNodeTypeConverter<Zaldaro.Axiom.Model.Case.Api.TypeId.Interfaces.HitSetType>
    {
    }

    public class FragmentConnectionTypeRelationConverter : Zaldaro.Axiom.Model.Case.Api.TypeId.Interfaces.IFragmentConnectionTypeConverter<Zaldaro.Axiom.Model.Case.Api.TypeId.Interfaces.RelationType>
    {
    }

    public class HitSetType
    {
    }

    public interface IAlternateConnectionToTypeConverter<T>
    {
    }

    public interface IBuildConnectionsProgressDetails
    {
    }

    public interface IConnectionNodeTypeConverter<T>
    {
    }

    public interface IFragmentConnectionTypeConverter<T>
    {
    }

    public interface IWebBrowserHost
    {
    }

    public class RelationType
    {
    }
}
