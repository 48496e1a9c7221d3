using Autofac;
using Zaldaro.Messaging;
using Zaldaro.Logging;
using Zaldaro.Threading.Tasks;

namespace Zaldaro.IEF.Examine.Modules.EarlyModules
{
    /// <summary>
    /// Exposes basic message bus components.
    /// These can be used during bootstrapping, without settings having been loaded or initialized.
    /// </summary>
    class EarlyMessageModule : Module
    {
        /// <summary>
        /// When null, the real bus is built from the container; otherwise the supplied instance
        /// replaces it.
        /// </summary>
        private readonly IMessageBus _testMessageBus;

        public EarlyMessageModule(IMessageBus testMessageBus)
        {
            _testMessageBus = testMessageBus;
        }

        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<MessageTokenFactory>()
                .As<IMessageTokenFactory>()
                .SingleInstance();

            builder.RegisterType<MessageBusErrorLogger>()
                .As<IMessageBusErrorLogger>()
                .SingleInstance();

            // Only one IMessageBus registration is made, so resolving it never depends on
            // Autofac's last-registration-wins ordering.
            if (_testMessageBus != null)
            {
                // Yes, this is done a lot differently, but provides a cleaner unit test setup at this time.
                builder.RegisterInstance(_testMessageBus)
                    .As<IMessageBus>()
                    .SingleInstance();
            }
            else
            {
                // The bus gets its own cancellation source from the factory rather than the keyed
                // root source, so cancelling one does not cancel the other.
                builder.Register(c =>
                    {
                        // Needs ICancellationTokenSourceFactory and ILogger, which come from the
                        // threading and logger modules; those must also be registered in the same
                        // container.
                        return new MessageBus(
                            c.Resolve<ICancellationTokenSourceFactory>().CreateCancellationTokenSource(),
                            c.Resolve<IMessageTokenFactory>(),
                            c.Resolve<ILogger>(),
                            c.Resolve<IMessageBusErrorLogger>());
                    })
                    .As<IMessageBus>()
                    .SingleInstance();
               
            }
        }
    }
}
