/*
 * Gathers exactly one handler for each of seven application events (keyword search term added, hit
 * tag added and removed, hit comment added, removed and updated, and case open) from the injected
 * collections, and registers them with the behaviour provider. The constructor only gathers the
 * handlers. Registration with the provider happens when Bootstrap runs.
 */
using Zaldaro.Analysis.DataProviders.Startup;
using Zaldaro.Manager.Behaviours;
using Zaldaro.Manager.Behaviours.Comments;
using Zaldaro.Manager.Behaviours.Keywords;
using Zaldaro.Manager.Behaviours.Tags;
using System.Collections.Generic;
using System.Linq;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    internal class BehaviourBootstrapper : IBootstrapper
    {
        private readonly List<IApplicationBehaviour> _applicationBehaviours;
        private readonly IApplicationBehaviourProvider _applicationBehaviourProvider;

        public BehaviourBootstrapper(IApplicationBehaviourProvider behaviourProvider,
                                     IEnumerable<IKeywordSearchTermAddedBehaviour> keywordSearchTermAdded,
                                     IEnumerable<IHitTagAddedTransactionBehaviour> hitTagAdded,
                                     IEnumerable<IHitTagRemovedTransactionBehaviour> hitTagRemoved,
                                     IEnumerable<IHitCommentAddedTransactionBehaviour> hitCommentAdded,
                                     IEnumerable<IHitCommentRemovedTransactionBehaviour> hitCommentRemoved,
                                     IEnumerable<IHitCommentUpdatedTransactionBehaviour> hitCommentUpdated,
                                     IEnumerable<ICaseOpenBehaviour> caseOpenBehaviours)
        {
            _applicationBehaviourProvider = behaviourProvider;

            // Single() throws InvalidOperationException if a collection is empty or holds more
            // than one element. Construction therefore fails unless exactly one implementation of
            // each behaviour is supplied.
            _applicationBehaviours = new List<IApplicationBehaviour>
            {
                keywordSearchTermAdded.Single(),
                hitTagAdded.Single(),
                hitTagRemoved.Single(),
                hitCommentAdded.Single(),
                hitCommentRemoved.Single(),
                hitCommentUpdated.Single(),
                caseOpenBehaviours.Single(),
            };
        }

        public void Bootstrap()
        {
            foreach (var applicationBehaviour in _applicationBehaviours)
            {
                // Behaviours are added in list order: keyword handler first, case open handler
                // last.
                _applicationBehaviourProvider.AddBehaviour(applicationBehaviour);
            }
        }
    }
}
