using Zaldaro.Messaging;
using Zaldaro.Threading.Tasks;
using Autofac;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Loads dependencies relating to threading
    /// such as cancellation tokens.
    /// </summary>
    internal class ThreadingModule : Module
    {
        /// <summary>
        /// The root key to use the outermost <see cref="ICancellationTokenSource"/>.
        /// </summary>
        public const string RootCancellationTokenSourceKey = "rootCancellationTokenSource";

        /// <summary>
        /// Scope resolved from when the module is built, so these services come from the components
        /// that existed before this container.
        /// </summary>
        private readonly ILifetimeScope _initialComponents;

        public ThreadingModule(ILifetimeScope initialComponents)
        {
            _initialComponents = initialComponents;
        }

        /// <inheritdoc/>
        protected override void Load(ContainerBuilder builder)
        {
            // Each registration forwards to the initial scope, so this container hands out the
            // same instances rather than new ones.
            builder.Register(_ => _initialComponents.Resolve<ICancellationTokenFactory>())
                .As<ICancellationTokenFactory>()
                .SingleInstance();

            builder.Register(_ => _initialComponents.Resolve<ICancellationTokenSourceFactory>())
                .As<ICancellationTokenSourceFactory>()
                .SingleInstance();

            // The root-level cancellation token source.
            builder.Register(_ => _initialComponents.ResolveKeyed<ICancellationTokenSource>(RootCancellationTokenSourceKey))
                .Keyed<ICancellationTokenSource>(RootCancellationTokenSourceKey)
                .SingleInstance();

            // Create a new cancellation token source for when it is injected.
            builder.Register(ctx => ctx.Resolve<ICancellationTokenSourceFactory>().CreateCancellationTokenSource())
                .As<ICancellationTokenSource>()
                .InstancePerDependency();

            // Forwarded from the initial scope, so handlers run through the same runner as
            // components that existed before this container.
            builder.Register(_ => _initialComponents.Resolve<IEventHandlerRunner>())
                .As<IEventHandlerRunner>()
                .SingleInstance();
        }
    }
}
