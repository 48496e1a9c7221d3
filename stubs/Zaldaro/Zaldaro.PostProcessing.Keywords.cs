// Stand-in for Zaldaro.PostProcessing.Keywords: the keyword database and keyword file services.
namespace Zaldaro.PostProcessing.Keywords
{
    public interface IKeywordDbService
    {
    }

    public interface IKeywordFileService
    {
    }

    public interface IRemoveKeywordListSearchResultsCommand
    {
    }

    public interface IRemoveManuallyEnteredKeywordSearchResultsCommand
    {
    }

    public interface IRunKeywordSearchCommand
    {
    }

    public class RemoveKeywordListSearchResultsCommand : IRemoveKeywordListSearchResultsCommand
    {
    }

    public class RemoveManuallyEnteredKeywordSearchResultsCommand : IRemoveManuallyEnteredKeywordSearchResultsCommand
    {
    }

    public class RunKeywordSearchCommand : IRunKeywordSearchCommand
    {
    }

    public class KeywordDbService : IKeywordDbService
    {
    }

    public class KeywordFileService : IKeywordFileService
    {
    }

    /// <summary>Registers the keyword database and keyword file services that the keywords bootstrapper resolves.</summary>
    public class KeywordsModule : Autofac.Module
    {
        protected override void Load(Autofac.ContainerBuilder builder)
        {
            Autofac.RegistrationExtensions.RegisterType<KeywordDbService>(builder).As<IKeywordDbService>().SingleInstance();
            Autofac.RegistrationExtensions.RegisterType<KeywordFileService>(builder).As<IKeywordFileService>().SingleInstance();
        }
    }
}
