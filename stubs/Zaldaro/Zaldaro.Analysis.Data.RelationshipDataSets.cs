// Stand-in for Zaldaro.Analysis.Data.RelationshipDataSets: the types the explorer, card, filter and hit view modules register and resolve.
namespace Zaldaro.Analysis.Data.RelationshipDataSets
{
    public interface IReadOnlyRelationshipDataSetProvider
    {
    }

    public interface IRelationshipDataContext
    {
    }

    public interface IRelationshipDataContextHistory
    {
    }

    public interface IRelationshipDataContextManager
    {
    }

    public interface IRelationshipDataFetcher
    {
    }

    public interface IRelationshipDataItemFactory
    {
    }

    public interface IRelationshipDataSetProvider
    {
    }

    public interface IRelationshipDataToJsonConverter
    {
    }

    public class RelationshipDataContext : Zaldaro.Analysis.Data.RelationshipDataSets.IRelationshipDataContext
    {
        public RelationshipDataContext(object relationships, object selection, Zaldaro.Manager.Relationship.RelationshipConfigurations.RelationshipNodeLabels nodeLabels, Zaldaro.Manager.Relationship.RelationshipConfigurations.RelationshipNodeCoordinates nodeCoordinates, Zaldaro.ViewModels.NavigationItems.RelationshipGraphHelpers.RelationshipGraphTransform graphTransform, Zaldaro.Axiom.Filter.Api.FilterStore filterStore) { }
    }

    public class RelationshipDataContextHistory : Zaldaro.Analysis.Data.RelationshipDataSets.IRelationshipDataContextHistory
    {
    }

    public class RelationshipDataContextManager : Zaldaro.Analysis.Data.RelationshipDataSets.IRelationshipDataContextManager, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public class RelationshipDataFetcher : Zaldaro.Analysis.Data.RelationshipDataSets.IRelationshipDataFetcher
    {
    }

    public class RelationshipDataItemFactory : Zaldaro.Analysis.Data.RelationshipDataSets.IRelationshipDataItemFactory
    {
    }

    public class RelationshipDataSetProvider : Zaldaro.Analysis.Data.RelationshipDataSets.IRelationshipDataSetProvider, Zaldaro.Analysis.Data.RelationshipDataSets.IReadOnlyRelationshipDataSetProvider
    {
    }

    public class RelationshipDataToJsonConverter : Zaldaro.Analysis.Data.RelationshipDataSets.IRelationshipDataToJsonConverter
    {
    }
}
