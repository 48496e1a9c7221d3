// Stand-in for the licensing library's result type: either ok data or a list of errors.
namespace Zaldaro.Licensing.Interfaces.Result
{
    public enum LicensingError
    {
        NoLicenseSourceFound,
    }

    public class Result<TOk, TErr>
    {
        public Result(TOk okData, TErr errData, bool isOk)
        {
            OkData = okData;
            ErrData = errData;
            _isOk = isOk;
        }

        private readonly bool _isOk;
        public TOk OkData { get; }
        public TErr ErrData { get; }
        public bool IsOk() => _isOk;
    }
}
