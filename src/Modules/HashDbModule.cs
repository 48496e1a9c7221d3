/*
 * Registers the hash list database manager factory as its interface, one shared instance per
 * container.
 */
using Autofac;
using Zaldaro.Image.Categorization.Manager;

namespace Zaldaro.IEF.Examine.Modules
{
    class HashDbModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<HashListDbManagerFactory>().As<IHashListDbManagerFactory>().SingleInstance();
        }
    }
}
