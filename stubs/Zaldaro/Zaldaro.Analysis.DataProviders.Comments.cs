// Stand-in for the comment data providers: only the members the program uses.
namespace Zaldaro.Analysis.DataProviders.Comments
{
    public interface ICommentsDataFetcher<T> { }
    public class CommentsDataFetcher : ICommentsDataFetcher<Zaldaro.Model.Case.INote> { }
    public class CommentsMessageBusClient : Zaldaro.Messaging.IMessageBusClient { public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { } public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { } }

    public interface ISourceEvidenceCommentCountsProvider
    {
    }

    public interface ISourceEvidenceTagAndCommentCountsProvider
    {
    }

    public class SourceEvidenceCommentCountsProvider : ISourceEvidenceCommentCountsProvider
    {
    }

    public class SourceEvidenceTagAndCommentCountsProvider : ISourceEvidenceTagAndCommentCountsProvider, global::Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(global::Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
