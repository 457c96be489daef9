using System;

namespace Obrefen.CWW.CWWLib
{
	public class CustomersUtil
	{
        public static Guid CreateCustomerGuid(string uniqueVal)
		{
            // Only the first four bytes vary, so distinct strings with equal hash codes give the
            // same Guid.
            return new Guid(CreateHashCode(uniqueVal), 0, 0, new byte[]{0,0,0,0,0,0,0,0});
		}

        private static Int32 CreateHashCode(string uniqueVal)
        {
            // string.GetHashCode is not stable across processes or runtimes, so a Guid stored
            // earlier may not be produced again; a null string throws.
            return uniqueVal.GetHashCode();
        }
	}
}
