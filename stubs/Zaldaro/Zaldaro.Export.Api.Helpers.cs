// Stand-in for the export helpers (collection exporters): only the members the program uses.
namespace Zaldaro.Export.Api.Helpers
{
    public interface ICollectionExporter { }
    public class TextCollectionExporter : ICollectionExporter { }
    public class JsonCollectionExporter : ICollectionExporter { }
    public class XmlCollectionExporter : ICollectionExporter { }
    public interface IExportCollection { }
    public class ExportCollection : IExportCollection
    {
        public ExportCollection(System.Collections.Generic.IEnumerable<ICollectionExporter> exporters) { }
    }
}
