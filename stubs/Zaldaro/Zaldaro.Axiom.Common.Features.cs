// Stand-in for the edition types of Zaldaro.Axiom.Common (the program works the edition out itself, in src/Licensing).
namespace Zaldaro.Axiom.Common.Features
{
    /// <summary>The editions (a class: the program reads a missing provider's mode as null).</summary>
    public sealed class AxiomMode
    {
        public static readonly AxiomMode LawEnforcement = new AxiomMode(nameof(LawEnforcement));
        public static readonly AxiomMode Corporate = new AxiomMode(nameof(Corporate));
        public static readonly AxiomMode EnhancedCorporate = new AxiomMode(nameof(EnhancedCorporate));

        private readonly string _name;
        private AxiomMode(string name) => _name = name;
        public override string ToString() => _name;
    }

    public interface IAxiomModeProvider
    {
        AxiomMode GetAxiomMode();
    }

}
