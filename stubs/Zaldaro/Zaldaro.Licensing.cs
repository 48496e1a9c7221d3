// Stand-in for the FlexNet-based licensing library: it refuses every licence: only the members the program uses.
namespace Zaldaro.Licensing
{
    public static class Features
    {
        public static Zaldaro.Licensing.Interfaces.IFeature AxiomCloudEssentials { get; } = new UnlicensedFeature();
        public static Zaldaro.Licensing.Interfaces.IFeature AxiomCorporate { get; } = new UnlicensedFeature();
        public static Zaldaro.Licensing.Interfaces.IFeature ZaldaroOCR { get; } = new UnlicensedFeature();
        public static Zaldaro.Licensing.Interfaces.IFeature AxiomAnimatedMaps { get; } = new UnlicensedFeature();
        public static Zaldaro.Licensing.Interfaces.IFeature ExamineFull { get; } = new UnlicensedFeature();
        public static Zaldaro.Licensing.Interfaces.IFeature[] AxiomFeatureList { get; } = { AxiomCloudEssentials, AxiomCorporate, ZaldaroOCR, ExamineFull };
        public static Zaldaro.Licensing.Interfaces.IFeature[] FeatureList => AxiomFeatureList;
    }

    public static class BuildTime
    {
        /// <summary>
        /// The time the program was built, from its version: the build number counts days since 2000-01-01 and the
        /// revision two-second steps since midnight.
        /// </summary>
        public static System.DateTime GetBuildTime()
        {
            var version = (System.Reflection.Assembly.GetEntryAssembly() ?? typeof(BuildTime).Assembly).GetName().Version;
            return new System.DateTime(2000, 1, 1).AddDays(version.Build).AddSeconds(2 * version.Revision);
        }
    }
    public class UnlicensedFeature : Zaldaro.Licensing.Interfaces.IFeature
    {
        public string Name { get; set; }

        /// <summary>Always false: setting it cannot license anything.</summary>
        public bool IsLicensed { get => false; set { } }
    }

    public class CurrentFeatureProvider : ICurrentFeatureProvider
    {
    }

    public interface ICurrentFeatureProvider
    {
    }
}
