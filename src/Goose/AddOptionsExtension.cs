/*
 * Registers a configure delegate for the telemetry options, filled from configuration and from the
 * running assembly's name and version, and returns the collection for chaining.
 */
using System;
using System.Reflection;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Zaldaro.IEF.Examine.Goose;

public static class AddOptionsExtension
{
    public static IServiceCollection ConfigureOptions(this IServiceCollection sc, IConfiguration config)
    {
        sc.Configure<GooseTelemetryOptions>(o =>
        {
            o.MeasurementId = "G-XXXXXXXXXX";
            // A missing key reads as false through GetValue, so telemetry stays off unless the key
            // is set.
            o.TelemetryEnabled = config.GetValue<bool>("TELEMETRY_ENABLED");
            o.SessionId = Guid.NewGuid().ToString();
            o.ProductName = Assembly.GetExecutingAssembly().GetName().Name ?? "Rey.Examine";
            o.ProductVersion = Assembly.GetExecutingAssembly().GetName().Version?.ToString() ?? "0.0.0";
        });

        return sc;
    }
}
