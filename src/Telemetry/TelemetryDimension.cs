/*
 * Telemetry dimensions numbered 1 to 20; each value is set explicitly, so inserting or reordering
 * members does not change the numbers of existing ones.
 */
namespace Zaldaro.IEF.Examine.Telemetry;

public enum TelemetryDimension
{
    CaseLoading = 1,
    ViewPoppedOut = 2,
    LicenseCohort = 3,
    ViewChanged = 4,
    FilterState = 5,
    ExportSource = 6,
    Id = 7,
    ItemType = 8,
    ModelsRun = 9,
    CaseType = 10,
    TestGroup = 11,
    JobStatus = 12,
    Optimization = 13,
    GpuCompute = 14,
    GpuName = 15,
    GpuCount = 16,
    MediaCategories = 17,
    MediaAttachments = 18,
    MediaCategorizationList = 19,
    LicenseStatus = 20
}
