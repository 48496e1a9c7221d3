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
        /// <summary>The time the calling program was built: its assembly file's write time.</summary>
        public static System.DateTime GetBuildTime() =>
            System.IO.File.GetLastWriteTime((System.Reflection.Assembly.GetEntryAssembly() ?? typeof(BuildTime).Assembly).Location);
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
