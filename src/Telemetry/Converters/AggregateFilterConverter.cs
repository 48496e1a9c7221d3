/*
 * Turns an aggregate filter into telemetry text. Each contained filter is converted by a converter
 * looked up by its runtime type, falling back to the type name, and the parts are joined with a
 * configured delimiter word.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Zaldaro.Axiom.Model.Case.Api.Filtering;
using Zaldaro.Contracts;

namespace Zaldaro.IEF.Examine.Telemetry.Converters
{
    internal sealed class AggregateFilterConverter : ITelemetryStringConverter
    {
        private readonly IDictionary<Type, ITelemetryStringConverter> _converters;

        public AggregateFilterConverter(string delimiter, IDictionary<Type, ITelemetryStringConverter> converters)
        {
            _converters = converters;
            Delimiter = delimiter;
        }

        public string Delimiter { get; private set; }

        /// <summary>
        /// Returns false with an empty string for anything that is not an IFilter. Otherwise it
        /// returns true, with empty text when the filter enumerates nothing.
        /// </summary>
        public bool TryConvertToTelemetryString(object objectToConvert, out string telemetryString)
        {
            telemetryString = String.Empty;
            var aggFilter = objectToConvert as IFilter;

            if (aggFilter == null) return false;

            StringBuilder builder = new StringBuilder();
            string delim = string.Empty;
            foreach (var filter in aggFilter)
            {
                Type filterType = filter.GetType();

                string filterString = filterType.Name;
                // The lookup matches the exact type only, so a subtype of a registered type gets
                // its type name. A converter that reports failure also falls back to the type
                // name.
                if (_converters.TryGetValue(filterType, out ITelemetryStringConverter converter))
                {
                    if (!converter.TryConvertToTelemetryString(filter, out filterString))
                    {
                        filterString = filterType.Name;
                    }
                }

                // Each part is wrapped in parentheses on its own line, prefixed by the separator.
                // With delimiter "AND" and parts A and B, the result is " (A)" followed by " AND
                // (B)".
                builder.AppendLine(string.Format("{0} ({1})", delim, filterString));
                delim = string.Format(" {0} ", Delimiter);
            }
            telemetryString = builder.ToString();
            return true;
        }
    }
}
