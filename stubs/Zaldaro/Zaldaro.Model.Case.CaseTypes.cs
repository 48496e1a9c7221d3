// Stand-in for the case types of the case model: a case type read from its number.
namespace Zaldaro.Model.Case.CaseTypes
{
    public interface ICaseTypes
    {
        CaseType GetCaseTypeFromInteger(int value);
    }

    /// <summary>Number 0 is a case whose type was never set.</summary>
    public class CaseTypes : ICaseTypes
    {
        public CaseType GetCaseTypeFromInteger(int value) => new CaseType(value);
    }

    /// <summary>Registers the case types, one instance for the container.</summary>
    public class CaseTypeModule : Autofac.Module
    {
        protected override void Load(Autofac.ContainerBuilder builder)
        {
            Autofac.RegistrationExtensions.RegisterType<CaseTypes>(builder).As<ICaseTypes>().SingleInstance();
        }
    }

    public class CaseType
    {
        public CaseType(int value) => Value = value;

        public int Value { get; }

        /// <summary>The resource key of the type's name.</summary>
        public string FriendlyName => "CaseType_" + Value;

        public bool IsSet() => Value != 0;
    }
}
