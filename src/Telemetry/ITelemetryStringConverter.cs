/*
 * Try-pattern contract: returns whether the object could be turned into a telemetry string and
 * passes that string out.
 */
namespace Zaldaro.IEF.Examine.Telemetry
{
    public interface ITelemetryStringConverter
    {
        bool TryConvertToTelemetryString(object objectToConvert, out string telemetryString);
    }
}
