using Autofac;
using Zaldaro.Analysis.DataProviders.KeywordLists;
using Zaldaro.Analysis.DataProviders.KeywordsAggregation;
using Zaldaro.Axiom.Common.Keywords;
using Zaldaro.Controls.ViewModels.Jobs;
using Zaldaro.Features;
using Zaldaro.Messaging;
using Zaldaro.Model.Case.Keywords;
using Zaldaro.ViewModels.Keywords.ManageKeywords;

namespace Zaldaro.IEF.Examine.Modules
{
    /// <summary>
    /// Dependency injection module for keyword examine.
    /// </summary>
    internal class KeywordExamineModule : Module
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="KeywordExamineModule"/> class.
        /// </summary>
        /// <param name="isPortableCase">Is user in portable case mode.</param>
        public KeywordExamineModule(bool isPortableCase)
        {
            // The flag is fixed when the module is constructed, because the field is readonly.
            _isPortableCase = isPortableCase;
        }
        #endregion

        #region Methods
        /// <summary>
        ///  Add all services to the container
        /// </summary>
        /// <param name="builder">Autofac builder.</param>
        protected override void Load(ContainerBuilder builder)
        {
            //  Keyword Search Term Factory
            builder.RegisterType<KeywordSearchTermFactory>()
                   .As<IKeywordSearchTermFactory>()
                   .SingleInstance();

            //  Keyword Lists
            builder.RegisterType<KeywordListsDataFetcher>()
                   .As<IKeywordListsDataFetcher>()
                   .SingleInstance();

            // One singleton serves as both a message bus client and the keyword list data
            // provider, so the instance that receives bus messages is the same one consumers read
            // lists from. Several types here register as IMessageBusClient, so resolving it alone
            // returns only the last registration; take them as a collection to get all of them.
            builder.RegisterType<KeywordListMessageBusClient>()
                   .As<IMessageBusClient>()
                   .As<IKeywordListsDataProvider>()
                   .SingleInstance();

            // This factory and the next are shared singletons, so any state they hold is seen by
            // every consumer for the container's lifetime.
            builder.RegisterType<KeywordViewModelFactory>()
                .As<IKeywordViewModelFactory>()
                .SingleInstance();

            builder.RegisterType<ManageKeywordsViewModelFactory>()
                .As<IManageKeywordsViewModelFactory>()
                .SingleInstance();

            //  Manage Keywords Command
            builder.RegisterType<ManageKeywordsCommand>()
                   .As<IManageKeywordsCommand>()
                   .WithParameter(
                        (pi, _) => pi.ParameterType == typeof(IFeature),
                        (_, ctx) => ctx.ResolveKeyed<IFeature>("ExamineFullFeature"))
                   .SingleInstance();

            //  Keyword Properties
            builder.RegisterType<KeywordPropertiesProvider>()
                   .As<IKeywordPropertiesProvider>()
                   .As<IMessageBusClient>()
                   .SingleInstance();

            //  Keyword List Service
            builder.RegisterType<KeywordListService>()
                   .As<IKeywordListService>()
                   .SingleInstance();

            //  Keywords Manager
            builder.RegisterType<KeywordsManager>()
                .As<IKeywordsManager>()
                .SingleInstance();

            //  Keyword Search Progress Details
            builder.RegisterType<PostProcessingKeywordsProgressDetailsViewModel>()
                .As<IPostProcessingKeywordsProgressDetailsViewModel>()
                .SingleInstance();
        }
        #endregion

        #region Fields
        /// <summary>
        /// Portable case or not. 
        /// </summary>
        private readonly bool _isPortableCase;
        #endregion
    }
}
