// Stand-in for the relationship data providers: only the members the program uses.
namespace Zaldaro.Analysis.DataProviders.Relationship
{
    public interface IBuildStateProvider { }
    public interface IRelationshipBuildingJobTracker { }
    public class RelationshipBuildingJobTracker : IRelationshipBuildingJobTracker, Zaldaro.Messaging.IMessageBusClient
    {
        public RelationshipBuildingJobTracker(Zaldaro.Messaging.IMessageBus messageBus, IBuildStateProvider buildStateProvider, System.Action refreshDetailsCard, Zaldaro.Manager.ICaseQuerier caseQuerier) { }
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }
}
