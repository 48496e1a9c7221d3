// Stand-in for the Zaldaro.Threading.Tasks library: cancellation sources and tokens over System.Threading.
using System.Threading;

namespace Zaldaro.Threading.Tasks
{
    public interface ICancellationToken
    {
        bool IsCancellationRequested { get; }
        CancellationToken Token { get; }
    }

    public interface ICancellationTokenFactory
    {
        ICancellationToken Create(CancellationToken token);
    }

    public class CancellationTokenFactory : ICancellationTokenFactory
    {
        public ICancellationToken Create(CancellationToken token) => new Token(token);

        private class Token : ICancellationToken
        {
            private readonly CancellationToken _token;
            public Token(CancellationToken token) => _token = token;
            public bool IsCancellationRequested => _token.IsCancellationRequested;
            CancellationToken ICancellationToken.Token => _token;
        }
    }

    public interface ICancellationTokenSource
    {
        ICancellationToken Token { get; }
        void Cancel();
    }

    public class CancellationTokenSourceWrapper : ICancellationTokenSource
    {
        private readonly CancellationTokenSource _source;

        public CancellationTokenSourceWrapper(ICancellationTokenFactory tokenFactory, CancellationTokenSource source)
        {
            _source = source;
            Token = tokenFactory.Create(source.Token);
        }

        public ICancellationToken Token { get; }
        public void Cancel() => _source.Cancel();
    }

    public interface ICancellationTokenSourceFactory
    {
        ICancellationTokenSource CreateCancellationTokenSource();
    }

    public class CancellationTokenSourceFactory : ICancellationTokenSourceFactory
    {
        public ICancellationTokenSource CreateCancellationTokenSource() =>
            new CancellationTokenSourceWrapper(new CancellationTokenFactory(), new CancellationTokenSource());
    }

    public interface ITaskFactory
    {
    }

    public class TaskFactoryWrapper : ITaskFactory
    {
        public TaskFactoryWrapper(System.Threading.Tasks.TaskFactory taskFactory) { }
    }
}
