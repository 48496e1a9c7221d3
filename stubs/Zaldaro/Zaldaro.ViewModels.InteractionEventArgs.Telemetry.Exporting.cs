// Stand-in for the export telemetry events.
using System;
using System.Collections.Generic;

namespace Zaldaro.ViewModels.InteractionEventArgs.Telemetry.Exporting
{

    public class ExportDetailsTelemetryEventArgs : System.EventArgs
    {
        public string ReportType { get; set; }
        public IEnumerable<Guid> ArtifactGroups { get; set; }
        public string CaseType { get; set; }
        public string ItemsToInclude { get; set; }
        public int NumArtifacts { get; set; }
        public int NumHits { get; set; }
    }

    public class ExportJsonTelemetryEventArgs : System.EventArgs
    {
        public string Json { get; set; }
    }

    public class TemplateJsonTelemetryEventArgs : System.EventArgs
    {
        public string Json { get; set; }
    }
}
