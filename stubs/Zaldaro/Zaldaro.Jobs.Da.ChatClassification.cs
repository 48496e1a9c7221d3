// Stand-in for the chat classification job: only the members the program uses.
namespace Zaldaro.Jobs.Da.ChatClassification
{
    public class ClassificationJobSerializer : Zaldaro.Jobs.Da.IJobSerializer { }
    public class ChatClassificationJobFactory : Zaldaro.Jobs.IJobFactory { public object JobTypeKey { get; } = new global::Zaldaro.Model.JobKeys.ChatClassificationJobKey(); }
}
