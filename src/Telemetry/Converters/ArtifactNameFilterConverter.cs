/*
 * Renders an artifact version filter as an "in" list of its artifact names, and returns false for
 * any other object.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Zaldaro.Axiom.Filter.Api;

namespace Zaldaro.IEF.Examine.Telemetry.Converters
{
    internal sealed class ArtifactNameFilterConverter : ITelemetryStringConverter
    {
        public bool TryConvertToTelemetryString(object objectToConvert, out string telemetryString)
        {
            telemetryString = string.Empty;
            var artifactNameFilter = objectToConvert as IArtifactVersionFilter;

            if (artifactNameFilter == null) return false;

            StringBuilder builder = new StringBuilder();
            builder.Append("ArtifactName in (");
            string delim = string.Empty;
            // The separator starts empty and becomes a comma after the first name. Names A and B
            // give "ArtifactName in (A, B)", and no names give "ArtifactName in ()".
            foreach (var name in artifactNameFilter.ArtifactNames)
            {
                builder.AppendFormat("{0}{1}", delim, name);
                delim = ", ";
            }
            builder.Append(")");

            telemetryString = builder.ToString();
            return true;
        }
    }
}
