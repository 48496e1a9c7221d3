// Stand-in for EO.Base (the EO web browser runtime), which is not served: only what src/ calls.
namespace EO.Base
{
    public static class Runtime
    {
        public static bool EnableEOWP { get; set; }
    }
}
