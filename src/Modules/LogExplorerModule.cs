using Autofac;
using Zaldaro.Messaging;
using Zaldaro.ViewModels.Explorers;
using Zaldaro.ViewModels.Factories;
using Zaldaro.ViewModels.InteractionEventArgs;
using Zaldaro.ViewModels.KeyBindings;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Dependency injection module for log explorer.
    /// </summary>
    internal class LogExplorerModule : Module
    {
        #region Methods
        /// <summary>
        ///  Add all services to the container
        /// </summary>
        /// <param name="builder">Autofac builder.</param>
        protected override void Load(ContainerBuilder builder)
        {
            // Registered before the factory, which takes it as a constructor argument.
            builder.RegisterType<LogInteractionEventBroker>().As<ILogInteractionEventBroker>().SingleInstance();
            // The factory is registered only as itself, so the explorer registration below
            // resolves it by concrete type.
            builder.Register(ctx =>
            new LogExplorerFactory(
                            ctx.Resolve<IMessageBus>(),
                            ctx.Resolve<IEventHandlerRunner>(),
                            ctx.Resolve<IExplorerKeyBindingHelper>(),
                            ctx.Resolve<ILogInteractionEventBroker>()))
                .SingleInstance();

            // Log viewmodel, for "Explorers" region loader.
            builder.Register(ctx => ctx.Resolve<LogExplorerFactory>().Create()).Keyed<IExplorerViewModel>(ModuleHelper.Explorer.Log).SingleInstance();
        }
        #endregion
    }
}
