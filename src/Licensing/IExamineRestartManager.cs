using System;
using Zaldaro.Messaging;

namespace Zaldaro.IEF.Examine.Licensing
{
    /// <summary>
    /// Prompts for a restart when a licence or a restartable setting changes after start-up; a
    /// message bus client, disposed at shutdown.
    /// </summary>
    public interface IExamineRestartManager : IMessageBusClient, IDisposable
    {
    }
}
