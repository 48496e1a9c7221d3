/*
 * Registers the full-text search services with Autofac, all as singletons: an analyzer factory, a
 * search factory exposed as IFullTextSearchFactory, and two ReprocessIndexManager instances. The
 * two managers share one type but are keyed separately, and each receives a different
 * Axiom.Filter.Lucene.IndexTypes constructor argument. Resolving by key therefore gives two
 * distinct shared managers.
 */
using Autofac;
using Zaldaro.FullTextSearch.Core;
using Zaldaro.FullTextSearch.Lucene.Core;
using Zaldaro.Manager;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Dependency injection module for Lucene.
    /// </summary>
    internal class LuceneModule : Module
    {
        #region Keys
        /// <summary>
        /// Keys for the registrations below. These differ from Axiom.Filter.Lucene.IndexTypes,
        /// which is the value actually passed to each manager's constructor.
        /// </summary>
        public enum IndexTypes
        {
            Media,
            Email
        }
        #endregion
        #region Methods
        /// <summary>
        ///  Add all services to the container
        /// </summary>
        /// <param name="builder">Autofac builder.</param>
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<AnalyzerFactory>()
                .As<IAnalyzerFactory>()
                .SingleInstance();

            builder.RegisterType<LuceneFactory>()
                .As<Axiom.Model.Lucene.Api.IFullTextSearchFactory>()
                .SingleInstance();

            builder.RegisterType<ReprocessIndexManager>()
                .Keyed<IReprocessIndexManager>(IndexTypes.Media)
                .WithParameter((pi, _) => pi.ParameterType == typeof(Axiom.Filter.Lucene.IndexTypes), (_, ctx) => Axiom.Filter.Lucene.IndexTypes.MediaExplorer)
                .SingleInstance();

            builder.RegisterType<ReprocessIndexManager>()
                .Keyed<IReprocessIndexManager>(IndexTypes.Email)
                .WithParameter((pi, _) => pi.ParameterType == typeof(Axiom.Filter.Lucene.IndexTypes), (_, ctx) => Axiom.Filter.Lucene.IndexTypes.EmailExplorer)
                .SingleInstance();
        }
        #endregion
    }
}
