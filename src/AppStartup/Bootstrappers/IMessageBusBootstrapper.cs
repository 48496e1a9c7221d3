/*
 * A second synchronous bootstrap contract, shaped like IBootstrapper but kept as its own type.
 */
namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    public interface IMessageBusBootstrapper
    {
        void Bootstrap();
    }
}
