/*
 * Wraps an IMessageBus behind IMessagePublisher and exposes only publishing: each Publish call
 * hands its sender and event arguments unchanged to the wrapped bus, which the constructor
 * requires to be non-null.
 */
using System;
using Zaldaro.Contracts;
using Zaldaro.Jobs.PostProcessing.Keywords;
using Zaldaro.Messaging;

namespace Zaldaro.IEF.Examine
{
    public sealed class MessageBusPublisher : IMessagePublisher
    {
        readonly IMessageBus _messageBus;

        public MessageBusPublisher(IMessageBus messageBus)
        {
            Contract.RequireNotNull(messageBus, nameof(messageBus));

            _messageBus = messageBus;
        }

        #region IMessagePublisher members

        public void Publish<TEventArgs>(object sender, TEventArgs eventArgs) where TEventArgs : EventArgs =>
            _messageBus.Publish(sender, eventArgs);

        #endregion
    }
}
