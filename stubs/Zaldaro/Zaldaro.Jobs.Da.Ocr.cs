// Stand-in for the OCR job: only the members the program uses.
namespace Zaldaro.Jobs.Da.Ocr
{
    public class OcrJobFactory : Zaldaro.Jobs.IJobFactory { public object JobTypeKey { get; } = new global::Zaldaro.Model.JobKeys.OcrJobKey(); }
}
