// Stand-in for the CSharpAnalytics library: only the automatic measurement object the program hands on.
namespace CSharpAnalytics
{
    public class WpfAutoMeasurement
    {
    }
}
