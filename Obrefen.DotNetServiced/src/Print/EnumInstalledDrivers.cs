using System;
using System.Runtime.InteropServices;
using Obrefen.DotNetServiced.Print;

namespace Obrefen.DotNetServiced.Print
{
    /// <summary>
    /// Enum Installed Driver object valdated agaist Windows NT x86 or Windows 4.0 (9x) as the printer driver environment.
    /// </summary>
    public class EnumInstalledDrivers : System.EnterpriseServices.ServicedComponent
    {
        /// <summary>
        /// Enumerates the printer drivers installed on a print server
        /// </summary>
        [DllImport("winspool.drv", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        protected static extern bool EnumPrinterDrivers(
        [MarshalAs(UnmanagedType.LPTStr)]
        string servername,
        [MarshalAs(UnmanagedType.LPTStr)]
        string environment,
        int level,
        IntPtr buffer,
        int bufferSize,
        out int bytesNeeded,
        out int numReturned );

        /// <summary>
        /// Constructor to initalize EnumInstalledDrivers object
        /// </summary>
        public EnumInstalledDrivers()
        {
        }

        /// <summary>
        /// Enum driver for given servername
        /// </summary>
        /// <param name="serverName">Servername</param>
        /// <param name="bWindows9xDrivers">is Windows 9X Driver true or false</param>
        /// <param name="drivers">out parameter for drivers</param>
        /// <returns>Returns integer result</returns>
        public int EnumDrivers( String serverName, Boolean bWindows9xDrivers, out Driver[] drivers )
        {
            // drivers is assigned an empty array first, so callers never receive null, even on an
            // early error return.
            drivers = new Driver[0];
            int bytesNeeded, numReturned;
            String environment = "Windows NT x86";
            if ( bWindows9xDrivers )
                environment = "Windows 4.0";
            // The API expects a UNC-style server name. A missing "\\\\" prefix is added, so "srv"
            // becomes "\\\\srv".
            if ( !serverName.StartsWith( "\\\\" ) )
                serverName = "\\\\" + serverName;

            // do first call to determine amount of space required by buffer
            EnumPrinterDrivers( serverName, environment, 6, IntPtr.Zero, 0, out bytesNeeded, out numReturned );

            // get an error code
            int iError = Marshal.GetLastWin32Error();

            // ERROR_INSUFFICIENT_BUFFER is expected as we did not specify valid buffer
            if ( iError != 122 )
                return iError;

            // alloc buffer we need
            IntPtr buff = Marshal.AllocCoTaskMem( bytesNeeded );
            
            // The try/finally guarantees the unmanaged buffer is freed on every path out,
            // including the early error return inside.
            try
            {
                // make second call to get the data
                if ( !EnumPrinterDrivers( serverName, environment, 6, buff, bytesNeeded, out bytesNeeded, out numReturned ) )
                    return Marshal.GetLastWin32Error();

                // determine size of each entry so we can split buffer into chunks
                int structSize = Marshal.SizeOf( typeof( DRIVER_INFO_6 ) );

                // create an array that can hold all the data items
                drivers = new Driver[numReturned];

                // loop over returned items
                for ( int i = 0; i < numReturned; i++ )
                {
                    // for each item, calculate location in the buffer
                    IntPtr pItem = new IntPtr( buff.ToInt64() + (long)structSize * i );

                    // then marshal this from an unmanaged structure
                    // to a managed class
                    drivers[i] = new Driver();
                    // Entries are packed one after another from the start of the buffer. Item i is
                    // read at buff plus structSize times i; with a 100-byte struct, item 3 starts
                    // 300 bytes in.
                    drivers[i].InitFromDriverInfo( new DRIVER_INFO_6( pItem ) );
                }
            }
            finally
            {
                // free the memory after we're finished
                if ( buff != IntPtr.Zero )
                    Marshal.FreeCoTaskMem( buff );
            }
            // 0 means success. Any other value is a Win32 error code from the failed call.
            return 0;
        }
    }
}
