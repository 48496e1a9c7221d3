// Stand-in for Zaldaro.Contracts: argument checks.
using System;

namespace Zaldaro.Contracts
{
    public static class Contract
    {
        public static void RequireNotNull(object value, string name)
        {
            if (value == null)
                throw new ArgumentNullException(name);
        }

        public static void RequireNotNullOrEmpty(string value, string name)
        {
            if (string.IsNullOrEmpty(value))
                throw new ArgumentException("The value must be neither null nor empty.", name);
        }
    }
}
