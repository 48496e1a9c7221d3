using Autofac;
using Zaldaro.Jobs.PostProcessing.Keywords;
using Zaldaro.Messaging;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// This module supports message bus scenarios for the Examine host.
    /// </summary>
    internal class MessageModule : Autofac.Module
    {
        /// <summary>
        /// The scope whose message-bus services are shared with the container built from this
        /// module.
        /// </summary>
        private readonly ILifetimeScope _lifetimeScope;

        /// <summary>
        /// The caller supplies the scope. Each container that registers this module gets one
        /// instance of it.
        /// </summary>
        public MessageModule(ILifetimeScope lifetimeScope)

        {
            _lifetimeScope = lifetimeScope;
        }

        /// <inheritdoc />
        protected override void Load(ContainerBuilder builder)
        {
            // This allows creating a module which is another root lifetimescope. Attempts
            // to create this module as a single instance using RegisterModule requires repeated instantiations
            // of this module, which is not supported.

            builder.Register(_ => _lifetimeScope.Resolve<IMessageTokenFactory>())
                .As<IMessageTokenFactory>()
                .SingleInstance();

            // The lambda defers resolution until first use, and SingleInstance then keeps that
            // object, so later changes in the parent scope are not picked up.
            builder.Register(_ => _lifetimeScope.Resolve<IMessageBusErrorLogger>())
                .As<IMessageBusErrorLogger>()
                .SingleInstance();

            builder.Register(_ => _lifetimeScope.Resolve<IMessageBus>())
                .As<IMessageBus>()
                .SingleInstance();

            // The publisher is built in this container, and its bus dependencies come from the
            // forwarded registrations above.
            builder.RegisterType<MessageBusPublisher>()
                .As<IMessagePublisher>().SingleInstance();
        }
    }
}
