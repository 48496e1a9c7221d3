// Stand-in for the data set events.
namespace Zaldaro.Analysis.Data.DataSets.DataSetEvents
{
    public class DataSetErrorEventArgs : System.EventArgs
    {
        public string ErrorMessage { get; set; }
    }
}
