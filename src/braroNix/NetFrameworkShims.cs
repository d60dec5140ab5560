/*
 * Holds an internal Initialize method whose empty body does nothing when called.
 */
using System.Net.Security;
using System.Security.Authentication;

namespace braroNix
{
    internal class NetFrameworkShims
    {
        internal static void Initialize()
        {
        }
        private static bool initialized;
    }  
}
