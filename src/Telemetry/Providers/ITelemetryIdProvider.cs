/*
 * Contract exposing read-only user and session identifier strings.
 */
namespace Zaldaro.IEF.Examine.Telemetry.Providers;

public interface ITelemetryIdProvider
{
    string UserId { get; }
    string SessionId { get; }
}
