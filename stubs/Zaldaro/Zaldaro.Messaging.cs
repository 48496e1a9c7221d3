// Stand-in for the Zaldaro.Messaging library: an in-process message bus that delivers for real, and the UI runner.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zaldaro.Logging;
using Zaldaro.Threading.Tasks;

namespace Zaldaro.Messaging
{
    public delegate void MessageHandler<TArgs>(object sender, TArgs args, ICancellationToken cancellationToken, IMessageToken token);

    public delegate TResult GatedMessageHandler<TArgs, TResult>(object sender, TArgs args, ICancellationToken cancellationToken);

    public interface IMessageBus
    {
        void Subscribe<TArgs>(MessageHandler<TArgs> handler);
        void Unsubscribe<TArgs>(MessageHandler<TArgs> handler);
        void Subscribe<TArgs, TResult>(GatedMessageHandler<TArgs, TResult> handler);
        void Unsubscribe<TArgs, TResult>(GatedMessageHandler<TArgs, TResult> handler);
        void Publish<TArgs>(object sender, TArgs args);
        /// <summary>Calls every gated handler in turn and returns their answers.</summary>
        IReadOnlyList<TResult> PublishGated<TArgs, TResult>(object sender, TArgs args);
    }

    public interface IMessageBusClient
    {
        void SubscribeToEvents(IMessageBus messageBus);
        void UnsubscribeFromEvents(IMessageBus messageBus);
    }

    public static class MessageBusClientExtensions
    {
        /// <summary>A client's Dispose: releases the clients that hold something; the others have nothing to release.</summary>
        public static void Dispose(this IMessageBusClient client) => (client as IDisposable)?.Dispose();
    }

    public interface IMessageToken
    {
    }

    public interface IMessageTokenFactory
    {
        IMessageToken Create();
    }

    public class MessageTokenFactory : IMessageTokenFactory
    {
        public IMessageToken Create() => new Token();

        private class Token : IMessageToken
        {
        }
    }

    public interface IMessageBusErrorLogger
    {
        void LogError(Delegate handler, Exception exception);
    }

    public class MessageBusErrorLogger : IMessageBusErrorLogger
    {
        public void LogError(Delegate handler, Exception exception) =>
            Logger.Debug($"Message handler {handler.Method.Name} failed", exception);
    }

    public class MessageBus : IMessageBus
    {
        private readonly ICancellationTokenSource _source;
        private readonly IMessageTokenFactory _tokenFactory;
        private readonly IMessageBusErrorLogger _errorLogger;
        private readonly Dictionary<Type, List<Delegate>> _handlers = new Dictionary<Type, List<Delegate>>();

        public MessageBus(ICancellationTokenSource source, IMessageTokenFactory tokenFactory, ILogger logger, IMessageBusErrorLogger errorLogger)
        {
            _source = source;
            _tokenFactory = tokenFactory;
            _errorLogger = errorLogger;
        }

        public void Subscribe<TArgs>(MessageHandler<TArgs> handler) => Add(handler);
        public void Unsubscribe<TArgs>(MessageHandler<TArgs> handler) => Remove(handler);
        public void Subscribe<TArgs, TResult>(GatedMessageHandler<TArgs, TResult> handler) => Add(handler);
        public void Unsubscribe<TArgs, TResult>(GatedMessageHandler<TArgs, TResult> handler) => Remove(handler);

        /// <summary>Each handler gets its own token; a failing handler is logged and the others still run.</summary>
        public void Publish<TArgs>(object sender, TArgs args)
        {
            foreach (var handler in Snapshot<MessageHandler<TArgs>>())
            {
                try { handler(sender, args, _source.Token, _tokenFactory.Create()); }
                catch (Exception e) { _errorLogger.LogError(handler, e); }
            }
        }

        public IReadOnlyList<TResult> PublishGated<TArgs, TResult>(object sender, TArgs args)
        {
            var results = new List<TResult>();
            foreach (var handler in Snapshot<GatedMessageHandler<TArgs, TResult>>())
            {
                try { results.Add(handler(sender, args, _source.Token)); }
                catch (Exception e) { _errorLogger.LogError(handler, e); }
            }
            return results;
        }

        private void Add(Delegate handler)
        {
            lock (_handlers)
            {
                if (!_handlers.TryGetValue(handler.GetType(), out var list))
                    _handlers[handler.GetType()] = list = new List<Delegate>();
                list.Add(handler);
            }
        }

        private void Remove(Delegate handler)
        {
            lock (_handlers)
                if (_handlers.TryGetValue(handler.GetType(), out var list))
                    list.Remove(handler);
        }

        private List<T> Snapshot<T>() where T : Delegate
        {
            lock (_handlers)
                return _handlers.TryGetValue(typeof(T), out var list) ? list.Cast<T>().ToList() : new List<T>();
        }
    }

    /// <summary>The program only names this type in a using alias.</summary>
    public static class EventHandlerRunner
    {
    }

    public interface IEventHandlerRunner
    {
        /// <summary>Runs the action on the runner's scheduler; an exception goes to onError.</summary>
        Task Run(Action action, Action<Exception> onError);
    }

    public class UserInterfaceUpdater : IEventHandlerRunner
    {
        private readonly TaskScheduler _scheduler;
        private readonly ICancellationTokenSource _source;

        public UserInterfaceUpdater(TaskScheduler scheduler, ICancellationTokenSource source)
        {
            _scheduler = scheduler;
            _source = source;
        }

        public Task Run(Action action, Action<Exception> onError) =>
            Task.Factory.StartNew(() =>
            {
                if (_source.Token.IsCancellationRequested)
                    return;
                try { action(); }
                catch (Exception e) { onError(e); }
            }, CancellationToken.None, TaskCreationOptions.None, _scheduler);
    }
}
