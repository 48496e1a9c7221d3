/*
 * Registers the case-processing commands and their helpers, exposing most commands as ICommand
 * singletons keyed by the string constants declared here. The add-evidence and AddProjectVic
 * commands are built by the reprocess-case command factory, whose two IFeature constructor
 * arguments are matched by name. The CPS analysis, hash-set and add-keywords commands receive the
 * full examine feature, matched by type. The type behind the keyword import service is fixed by
 * the portable-case flag given at construction.
 */
using System.Windows.Input;
using Autofac;
using Zaldaro.Axiom.Filter.Api;
using Zaldaro.Axiom.Model.Case.Api.Update;
using Zaldaro.Axiom.Model.Case.Api.Update.Policy;
using Zaldaro.Features;
using Zaldaro.Jobs.CPSAnalysis;
using Zaldaro.Jobs.CPSAnalysis.TextParser;
using Zaldaro.Jobs.PostProcessing.Keywords;
using Zaldaro.ViewModels.Commands;
using Zaldaro.ViewModels.Keywords.ManageKeywords;
using Zaldaro.ViewModels.PostProcessing.Keywords;
using Zaldaro.ViewModels.ProcessConfiguration;
using Zaldaro.Model.JobKeys;
using Zaldaro.Axiom.Model.Case.Api.Options;

namespace Zaldaro.IEF.Examine.Modules
{
    public class ProcessModule : Module
    {
        /// <summary>
        /// Consumers must resolve with exactly these strings, because a key that differs matches no
        /// registration.
        /// </summary>
        public const string AddNewEvidenceCommandKey = "AddNewEvidenceCommandKey";
        public const string AddNewSnapshotCommandKey = "AddNewSnapshotCommandKey";
        public const string AddProjectVicCommandKey = "AddProjectVicCommandKey";
        public const string RunCpsAnalysisCommandKey = "RunCpsAnalysisCommandKey";
        public const string UpdateHashSetsCommandKey = "UpdateHashSetsCommandKey";
        /// <summary>
        /// This flag is fixed at construction and read only in Load, where it picks the type that
        /// serves IImportKeywordsCommand.
        /// </summary>
        private readonly bool _isPortableCase;

        public ProcessModule(bool isPortableCase)
        {
            _isPortableCase = isPortableCase;
        }

        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<ReprocessOptionsConverter>().As<IReprocessOptionsConverter>().SingleInstance();

            // Both feature arguments have the IFeature type, so they are matched by parameter name
            // to get different keyed features, and renaming either constructor parameter breaks
            // this match.
            builder.RegisterType<ReprocessCaseCommandFactory>().As<IReprocessCaseCommandFactory>()
                .WithParameter((pi, _) => pi.Name.Equals("examineFullFeature"),
                    (_, ctx) => ctx.ResolveKeyed<IFeature>("ExamineFullFeature"))
                .WithParameter((pi, _) => pi.Name.Equals("standaloneExamineFeature"),
                    (_, ctx) =>
                        ctx.ResolveKeyed<IFeature>("StandaloneExamineFeature")).SingleInstance();
            // The factory creates the command, and as a keyed singleton it is built on first
            // request, after which every request for this key gets that same command.
            builder.Register(c =>
            {
                var reprocessCaseCommandFactory = c.Resolve<IReprocessCaseCommandFactory>();
                return reprocessCaseCommandFactory.CreateAddNewEvidenceCommand();
            }).Keyed<ICommand>(AddNewEvidenceCommandKey).SingleInstance();

            builder.RegisterType<AddNewSnapshotCommand>().Keyed<ICommand>(AddNewSnapshotCommandKey)
                .SingleInstance();

            builder.Register(c =>
            {
                var reprocessCaseCommandFactory = c.Resolve<IReprocessCaseCommandFactory>();
                return reprocessCaseCommandFactory.CreateAddProjectVicCommand();
            }).Keyed<ICommand>(AddProjectVicCommandKey).SingleInstance();

            // The CPS file, entry and text-field parser factories and the CPS parser are
            // registered here as shared singletons.
            builder.RegisterType<CPSFileFactory>().As<ICPSFileFactory>().SingleInstance();
            builder.RegisterType<CPSEntryFactory>().As<ICPSEntryFactory>().SingleInstance();
            builder.RegisterType<TextFieldParserFactory>().As<ITextFieldParserFactory>().SingleInstance();
            builder.RegisterType<CPSParser>().As<ICPSParser>().SingleInstance();

            // Parameters are matched by type, so every IFeature argument gets the full examine
            // feature and every IJobTypeKey argument gets the CPS analysis job key defined in
            // JobsModule.
            builder.RegisterType<RunCpsAnalysisCommand>().Keyed<ICommand>(RunCpsAnalysisCommandKey)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFeature),
                    (_, ctx) => ctx.ResolveKeyed<IFeature>("ExamineFullFeature"))
                .WithParameter((pi, _) => pi.ParameterType == typeof(IJobTypeKey),
                    (_, ctx) => ctx.ResolveKeyed<IJobTypeKey>(JobsModule.JobTypeKeys.CPSAnalysisJobKey))
                .SingleInstance();

            builder.RegisterType<UpdateHashSetsCommand>().Keyed<ICommand>(UpdateHashSetsCommandKey)
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFeature),
                    (_, ctx) => ctx.ResolveKeyed<IFeature>("ExamineFullFeature"))
                .SingleInstance();

            builder.RegisterType<KeywordContextBuilder>().As<IKeywordContextBuilder>().SingleInstance();
            // It is registered as its concrete type so that the non-portable branch below can
            // forward to this same singleton.
            builder.RegisterType<ShowAddKeywordsDialogCommand>().AsSelf().SingleInstance()
                .WithParameter((pi, _) => pi.ParameterType == typeof(IFeature),
                    (_, ctx) => ctx.ResolveKeyed<IFeature>("ExamineFullFeature"));
            builder.RegisterType<PostProcessingKeywordFactory>().As<IPostProcessingKeywordFactory>().SingleInstance();

            // A portable case gets its own import keywords command.
            if (_isPortableCase)
                builder.RegisterType<ImportKeywordsCommand>().As<IImportKeywordsCommand>().SingleInstance();
            else
            {
                // Otherwise the import interface is forwarded to the add-keywords dialog command,
                // so both services hand out one shared object.
                builder.Register(c => c.Resolve<ShowAddKeywordsDialogCommand>())
                    .As<IImportKeywordsCommand>().SingleInstance();
            }
        }
    }
}
