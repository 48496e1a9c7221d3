/*
 * Contract for capturing telemetry. It toggles capture, reports exceptions with a terminating flag
 * and a user id, records license metadata and an opt-in value, and has a FinishTelemetry call that
 * follows terminating reports.
 */
using System;
using System.Collections.Generic;
using Zaldaro.Licensing.Interfaces;
using Zaldaro.Artifacts.Api.Metadata;

namespace Zaldaro.IEF.Examine.Telemetry
{
    public interface ITelemetryCapture
    {
        void FinishTelemetry();
        void SetCapture(bool enabled);
        void SetupArtifactGroupLookup(Func<Guid,IArtifactGroup> artifactGroupLookup);
        void ReportException(Exception e, bool isTerminating, Guid userId);
        void UpdateLicensingMetadata(IReadOnlyCollection<LicenseMetadata> licenseMetadata);
        void ReportOptInCustom(bool value);
    }
}
