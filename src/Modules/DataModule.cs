/*
 * Registers the data-store, type-id, schema and content services. Two data-store factories share
 * the single type-id factory: a default one, and one keyed for settings that is pinned to the
 * default NCF revision, which is the same value the revision manager is given. The schema
 * validator is not built here but taken from a lifetime scope passed to the constructor.
 */
using Autofac;
using Zaldaro.Analysis.Data;
using Zaldaro.Analysis.Data.DataSets;
using Zaldaro.Analysis.DataProviders.Startup;
using Zaldaro.Analysis.DataProviders.ZippedAttachments;
using Zaldaro.ApplicationSettings;
using Zaldaro.Axiom.Model.Case.Api.TypeId.Impl;
using Zaldaro.Axiom.Model.Case.Api.TypeId.Interfaces;
using Zaldaro.Axiom.Model.Case.Survey.Interfaces;
using Zaldaro.Data;
using Zaldaro.Data.Factory;
using Zaldaro.Data.Sql;
using Zaldaro.IEF.Common.Modules.Extensions;
using Zaldaro.Manager.Schema;
using MHGEntAccessors = Zaldaro.Model.Case.Artifacts.Metadata.Entities.Accessors;

namespace Zaldaro.IEF.Examine.Modules
{
	class DataModule : Module
	{
		public const string SettingsDataStoreFactoryKey = "settingsDataStoreFactory";
		/// <summary>
		/// This is the default value of the enum, and both the keyed settings factory and the
		/// revision manager use it, so changing it changes both together.
		/// </summary>
		private const NcfRevisions DEFAULT_NCF_REVISION = default(NcfRevisions);
		private readonly ILifetimeScope _initialComponents;

		public DataModule(ILifetimeScope initialComponents)
		{
			_initialComponents = initialComponents;
		}

		protected override void Load(ContainerBuilder builder)
		{
			//binds TypeIdFactory singleton
			builder.Register(c => TypeIdFactory.CreateDefaultInstance()).As<ITypeIdFactory>().SingleInstance();

			//binds DataStoreConfigFactory
			builder.RegisterType<DataStoreConfigurationFactory>().As<IDataStoreConfigurationFactory>().SingleInstance();

			//binds DataStoreFactory
			builder.Register(c => new DataStoreFactory(c.Resolve<ITypeIdFactory>())).As<IDataStoreFactory>().SingleInstance();

			builder.Register(c => new DataStoreFactory(c.Resolve<ITypeIdFactory>(), DEFAULT_NCF_REVISION)).Keyed<IDataStoreFactory>(SettingsDataStoreFactoryKey).SingleInstance();

			//binds revision manager
			builder.Register(c => new NcfRevisionManager(DEFAULT_NCF_REVISION)).As<INcfRevisionManager>().SingleInstance();
			// Resolution is deferred until first use, so the initial scope must still be alive at
			// that point. The validator instance comes from that scope, not from this container.
			builder.Register(c => _initialComponents.Resolve<ISchemaValidator>()).As<ISchemaValidator>().SingleInstance();

			//binds Startup validate helper
			builder.RegisterType<StartupValidateSchemaHelper>().As<IStartupValidateSchemaHelper>().SingleInstance();

			// binds encoding provider
			builder.RegisterType<EncodingProvider>().As<IEncodingProvider>().SingleInstance();

			// binds file content detector
			builder.RegisterType<MediaContentDetector>().As<IMediaContentDetector>().SingleInstance();

			builder.RegisterType<ZippedAttachmentSaver>().As<IZippedAttachmentSaver>().SingleInstance();

			builder.RegisterType<ArtifactSorterTranslator>().As<IArtifactSorterTranslator>().SingleInstance();
		}
	}
}
