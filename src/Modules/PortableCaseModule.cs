/*
 * Forwards the portable-case detector and tracker from a lifetime scope supplied at construction
 * into the container being built, so consumers there receive objects resolved by that outer scope.
 */
using Autofac;
using Zaldaro.Analysis.DataProviders;
using Zaldaro.Manager.Helpers;

namespace Zaldaro.IEF.Examine.Modules
{
    internal class PortableCaseModule : Module
    {
        private readonly ILifetimeScope _lifetimeScope;

        public PortableCaseModule(ILifetimeScope lifetimeScope)
        {
            _lifetimeScope = lifetimeScope;
        }

        protected override void Load(ContainerBuilder builder)
        {
            // The lambda ignores the new container's context and resolves from the captured scope
            // on first request, and SingleInstance keeps that result for later requests.
            builder.Register(_ => _lifetimeScope.Resolve<IPortableCaseDetector>()).As<IPortableCaseDetector>()
                .SingleInstance();
                
            // For use when a PortableCase is loaded to aid in backwards compatible case access.
            builder.Register(_ => _lifetimeScope.Resolve<IPortableCaseTracker>()).As<IPortableCaseTracker>()
                .SingleInstance();
        }
    }
}
