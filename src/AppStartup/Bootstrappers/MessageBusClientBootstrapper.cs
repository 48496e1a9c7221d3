using System.Collections.Generic;
using Zaldaro.Messaging;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    /// <summary>
    /// Bootstraps the MesageBus.
    /// </summary>
    public class MessageBusClientBootstrapper : IMessageBusBootstrapper
    {
        private readonly IEnumerable<IMessageBusClient> _messageBusClients;
        private readonly IMessageBus _messageBus;

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageBusClientBootstrapper"/> class.
        /// </summary>
        public MessageBusClientBootstrapper(
            IEnumerable<IMessageBusClient> messageBusClients,
            IMessageBus messageBus)
        {
            _messageBusClients = messageBusClients;
            _messageBus = messageBus;
        }

        /// <summary>
        /// Bootstraps this instance.
        /// </summary>
        public void Bootstrap()
        {
            foreach (var mbClient in _messageBusClients)
            {
                mbClient.SubscribeToEvents(_messageBus);
            }
        }
    }
}
