// Stand-in for the profile data providers: only the members the program uses.
namespace Zaldaro.Analysis.DataProviders.Profiles
{
    public interface IProfileFactory { }
    public class ProfileFactory : IProfileFactory { }
    public interface IProfilesDataFetcher { }
    public class ProfilesDataFetcher : IProfilesDataFetcher { }
    public class ProfilesMessageBusClient : Zaldaro.Messaging.IMessageBusClient { public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { } public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { } }
}
