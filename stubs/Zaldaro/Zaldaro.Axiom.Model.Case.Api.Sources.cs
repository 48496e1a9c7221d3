// Stand-in for the case model's sources: only the members the program uses.
namespace Zaldaro.Axiom.Model.Case.Api.Sources
{
    internal static class NamespaceMarker { }

    public interface ISaveSourceExceptionFactory
    {
    }

    public interface ISingleSourceExporterFactory
    {
    }

    public interface ISource
    {
    }

    public interface ISourceFactory
    {
    }

    public interface ISourceSorterFactory
    {
    }

    public class SaveSourceExceptionFactory : Zaldaro.Axiom.Model.Case.Api.Sources.ISaveSourceExceptionFactory
    {
    }

    public class SingleSourceExporterFactory : Zaldaro.Axiom.Model.Case.Api.Sources.ISingleSourceExporterFactory
    {
    }

    public class SourceContextUpdater : Zaldaro.Analysis.Data.SourceDataSets.ISourceContextUpdater
    {
    }

    public class SourceFactory : Zaldaro.Axiom.Model.Case.Api.Sources.ISourceFactory
    {
    }

    public class SourceSortOrderToSorterConverter : Zaldaro.ViewModels.HitItems.FileSystem.FileTypes.FileTypeDetectors.ISortOrderToSorterConverter
    {
    }

    public class SourceSorterFactory : Zaldaro.Axiom.Model.Case.Api.Sources.ISourceSorterFactory
    {
    }
}
