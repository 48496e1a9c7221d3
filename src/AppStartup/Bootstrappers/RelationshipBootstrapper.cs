using Zaldaro.Manager.Relationship.RelationshipConfigurations;

namespace Zaldaro.IEF.Examine.AppStartup.Bootstrappers
{
    /// <summary>
    /// Ensures all message bus subscribers for relationships are bootstrapped 
    /// </summary>
    public class RelationshipBootstrapper : IBootstrapper
    {
        private readonly IRelationshipConfigurationProvider _provider;

        /// <summary>
        /// Initializes a new instance of the <see cref="RelationshipBootstrapper"/> class.
        /// </summary>
        /// <param name="provider">
        /// Configurations provider to run initial artifact refresh for, as this can take several attempts.
        /// </param>
        public RelationshipBootstrapper(IRelationshipConfigurationProvider provider)
        {
            _provider = provider;
        }

        public void Bootstrap()
        {
            // Runs the first artifact refresh at startup; per the constructor note, it may take
            // several attempts.
            _provider.RefreshArtifacts();
        }
    }
}
