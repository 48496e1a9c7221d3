/*
 * Exposes feature objects from an earlier lifetime scope inside the container being built, so both
 * see the same feature manager and keyed features. Each forwarding registration resolves from that
 * scope lazily on first request and then caches the result, so the scope must stay undisposed
 * until then.
 */
namespace Zaldaro.IEF.Examine.Modules
{
  using Autofac;
  using Contracts;
  using Features;
  using Analysis.DataProviders.Bootstrap;
  using Zaldaro.Licensing;
  using Licensing = Zaldaro.Licensing;

  internal class FeaturesModule : Module
  {
    public const string ExamineFullFeature = @"ExamineFullFeature";
    public const string StandaloneExamineFeature = @"StandaloneExamineFeature";
    public const string AxiomCorporateFeature = @"AxiomCorporateFeature";
    public const string ZaldaroOCRFeature = @"ZaldaroOCRFeature";
    public const string AxiomAnimatedMapsFeature = @"AxiomAnimatedMapsFeature";

    /// <summary>
    /// Source scope for the forwarding lambdas in Load; it is held for the module's lifetime.
    /// </summary>
    private readonly ILifetimeScope _initialScope;

    public FeaturesModule(ILifetimeScope initialScope)
    {
      _initialScope = initialScope;
    }

    protected override void Load(ContainerBuilder builder)
    {
      builder.Register(_ => _initialScope.Resolve<IFeatureManager>())
             .As<IFeatureManager>()
             .SingleInstance();

      builder.RegisterType<CurrentFeatureProvider>()
             .As<ICurrentFeatureProvider>()
             .SingleInstance();

      builder.Register(c => _initialScope.ResolveKeyed<IFeature>(ExamineFullFeature))
             .Keyed<IFeature>(ExamineFullFeature)
             .SingleInstance();

      builder.Register(c => _initialScope.ResolveKeyed<IFeature>(StandaloneExamineFeature))
             .Keyed<IFeature>(StandaloneExamineFeature)
             .SingleInstance();

      builder.Register(c => _initialScope.ResolveKeyed<IFeature>(AxiomCorporateFeature))
             .Keyed<IFeature>(AxiomCorporateFeature)
             .SingleInstance();

      // These are registered under Licensing.Interfaces.IFeature, not Features.IFeature, so
      // resolving ZaldaroOCRFeature or AxiomAnimatedMapsFeature needs that interface. Each value
      // is read once from a static member of Licensing.Features and then cached.
      builder.Register(c => Licensing.Features.ZaldaroOCR)
             .Keyed<Licensing.Interfaces.IFeature>(ZaldaroOCRFeature)
             .SingleInstance();

      builder.Register(c => Licensing.Features.AxiomAnimatedMaps)
             .Keyed<Licensing.Interfaces.IFeature>(AxiomAnimatedMapsFeature)
             .SingleInstance();
    }
  }
}
