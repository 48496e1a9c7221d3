// Stand-in for Zaldaro.Manager.FileSystems.StreamProvider (the source stream provider factory and its module): only the members src/ uses.
namespace Zaldaro.Manager.FileSystems.StreamProvider
{
    public interface ISourceStreamProviderFactoryBuilder
    {
        global::Zaldaro.Manager.FileSystems.ISourceStreamProviderFactory Create(global::Zaldaro.Manager.ICaseQuerier caseQuerier);
    }

    public class SourceStreamProviderFactoryModule : Autofac.Module
    {
        protected override void Load(Autofac.ContainerBuilder builder)
        {
            Autofac.RegistrationExtensions.RegisterType<SourceStreamProviderFactoryBuilder>(builder).As<ISourceStreamProviderFactoryBuilder>().SingleInstance();
        }
    }

    public class SourceStreamProviderFactoryBuilder : ISourceStreamProviderFactoryBuilder
    {
        public global::Zaldaro.Manager.FileSystems.ISourceStreamProviderFactory Create(global::Zaldaro.Manager.ICaseQuerier caseQuerier) => new SourceStreamProviderFactory();
    }

    public class SourceStreamProviderFactory : global::Zaldaro.Manager.FileSystems.ISourceStreamProviderFactory
    {
    }
}
