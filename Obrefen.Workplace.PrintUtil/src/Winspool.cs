using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Obrefen.Workplace.PrintUtil
{
    /// <summary>
    /// P/Invoke wrapper over the Windows spooler and DIFxAPI; every public method either returns a
    /// Win32 error code or throws Win32Exception, so check each method's convention before calling.
    /// </summary>
    public class Winspool
    {
        /// <summary>
        /// Win32 code returned by the size-probe calls below when a zero-length buffer is passed;
        /// the second call is made only on this code.
        /// </summary>
        internal const int ERROR_INSUFFICIENT_BUFFER = 122;

        /// <summary>
        /// CharSet.Auto marshals strings as UTF-16 on Windows, which is why buffers below are sized
        /// at two bytes per char.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("winspool.drv", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        static extern bool XcvData(
            IntPtr hXcv,
            string pszDataName,
            IntPtr InputData,
            uint cbInputData,
            IntPtr OutputData,
            uint cbOutputData,
            out uint cbOutputNeeded,
            out uint dwStatus
        );

        [System.Runtime.InteropServices.DllImport("winspool.drv", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        static extern int OpenPrinter(string pPrinterName, ref IntPtr phPrinter, PRINTER_DEFAULTS pDefault);

        [System.Runtime.InteropServices.DllImport("winspool.drv", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        static extern int ClosePrinter(IntPtr hPrinter);

        [System.Runtime.InteropServices.DllImport("winspool.drv",CharSet = System.Runtime.InteropServices.CharSet.Auto, 
            SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern int AddMonitor(string pName, uint Level, ref MONITOR_INFO_2 pMonitors);

        [System.Runtime.InteropServices.DllImport("winspool.drv", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        static extern int DeleteMonitor(string pName, string pEnvironment, string pMonitorName);

        [System.Runtime.InteropServices.DllImport("winspool.drv", EntryPoint = "EnumMonitors", CharSet = System.Runtime.InteropServices.CharSet.Auto,SetLastError = true)]
        static extern bool EnumMonitors(string pName, uint level, IntPtr pMonitors, uint cbBuf, ref uint pcbNeeded,
            ref uint pcReturned);

        [System.Runtime.InteropServices.DllImport("winspool.drv", CharSet = System.Runtime.InteropServices.CharSet.Auto,
      SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        static extern bool DeletePrinter(IntPtr hPrinter);

        [System.Runtime.InteropServices.DllImport("winspool.drv", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        static extern bool EnumPrinters(PrinterEnumFlags Flags, string Name, uint Level, IntPtr pPrinterEnum, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned);

        [System.Runtime.InteropServices.DllImport("winspool.drv", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        private static extern bool EnumPrinterDrivers(string pName, string pEnvironment, uint level, IntPtr pDriverInfo, uint cdBuf, ref uint pcbNeeded, ref uint pcRetruned);

        /// <summary>
        /// Sends the XcvData "AddPort" command to the named monitor; returns the monitor's dwStatus
        /// on success, otherwise the Win32 last error, so 0 means added.
        /// </summary>
        public static int AddPort(string portName, string monitorName = "Local Port")
        {

            // Stays -1 only if an exception escapes before any branch assigns it; callers never
            // see -1 from a normal return.
            int hr = -1;
            IntPtr hXcv=IntPtr.Zero;
            IntPtr pMem = IntPtr.Zero;

            try
            {

                PRINTER_DEFAULTS defaults = new PRINTER_DEFAULTS();
                defaults.pDatatype = null;
                defaults.pDevMode = IntPtr.Zero;
                // to be given to XcvData
                defaults.DesiredAccess = 1;

                // get Xcv handle
                if (OpenPrinter(String.Format(",XcvMonitor {0}", monitorName), ref hXcv, defaults) != 0)
                {
                    // The monitor reads the port name as a NUL-terminated wide string, so the
                    // terminator must be inside the copied bytes.
                    if (!portName.EndsWith("\0"))
                    {
                        portName += "\0";
                    }

                    // Byte count is two per UTF-16 char including the NUL, e.g. "COM9" plus NUL is
                    // 5 chars, 10 bytes.
                    uint cbData = (uint)(portName.Length * 2);
                    pMem = Marshal.AllocHGlobal((int)cbData);
                    // Copies chars rather than bytes; the count is the char length, matching
                    // cbData / 2.
                    Marshal.Copy(portName.ToCharArray(), 0, pMem, portName.Length);

                    uint dwNeeded, dwStatus;

                    // now execute AddPort command, we don't need any output
                    if (XcvData(hXcv, "AddPort", pMem, cbData, IntPtr.Zero, 0, out dwNeeded, out dwStatus))
                    {
                        // XcvData returning true only means the call reached the monitor; the
                        // monitor's own result is in dwStatus.
                        hr = (int)dwStatus;
                    }
                    else
                    {
                        hr = Marshal.GetLastWin32Error();
                    }
                    
                }
                else
                {
                    hr = Marshal.GetLastWin32Error();
                }
                
            }
            finally
            {
                // Cleanup runs on every path, including when OpenPrinter failed and left the
                // handle zero.
                if(hXcv != IntPtr.Zero)
                {
                    ClosePrinter(hXcv);
                }

                if(pMem != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pMem);
                }
            }
            return hr;
        }

        public static int ConfigureCloudPort(string portName, string monitorName, string ipAddr, string pdl)
        {

            int result = -1;
            IntPtr hXcv = IntPtr.Zero;
            IntPtr pMem = IntPtr.Zero;

            try
            {

                PRINTER_DEFAULTS defaults = new PRINTER_DEFAULTS();
                defaults.pDatatype = null;
                defaults.pDevMode = IntPtr.Zero;
                // to be given to XcvData
                defaults.DesiredAccess = 1;

                // get Xcv handle
                if (OpenPrinter(String.Format(",XcvMonitor {0}", monitorName), ref hXcv, defaults) != 0)
                {
                    // No escaping is done, so a ':' or ',' inside any part shifts how the monitor
                    // splits the fields.
                    var portData = $"{portName}:{ipAddr},{pdl}";

                    if (!portData.EndsWith("\0"))
                    {
                        portData += "\0";
                    }

                    // Two bytes per char, terminator included, as in AddPort.
                    uint cbData = (uint)(portData.Length * 2);
                    pMem = Marshal.AllocHGlobal((int)cbData);
                    Marshal.Copy(portData.ToCharArray(), 0, pMem, portData.Length);

                    uint dwNeeded, dwStatus;

                    // now execute ConfigureCloudPort command, we don't need any output
                    if (XcvData(hXcv, "ConfigureCloudPort", pMem, cbData, IntPtr.Zero, 0, out dwNeeded, out dwStatus))
                    {
                        // Success here is the monitor's dwStatus, not the XcvData return value.
                        result = (int)dwStatus;
                    }
                    else
                    {
                        result = Marshal.GetLastWin32Error();
                    }

                }
                else
                {
                    result = Marshal.GetLastWin32Error();
                }

            }
            finally
            {
                if (hXcv != IntPtr.Zero)
                {
                    ClosePrinter(hXcv);
                }

                if (pMem != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pMem);
                }
            }
            return result;
        }

        /// <summary>
        /// Declared as a class so it is passed by reference to OpenPrinter as the pointer the API
        /// expects; field order must match the native struct.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential,
        CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private class PRINTER_DEFAULTS
        {
            public string pDatatype;

            public IntPtr pDevMode;

            public int DesiredAccess;
        }

        [System.Runtime.InteropServices.StructLayout(
            System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public struct MONITOR_INFO_2
        {
            public string pName;

            public string pEnvironment;

            public string pDLLName;
        }

        /// <summary>
        /// Registers a port monitor DLL on the local machine; returns 0 on success, else a Win32
        /// error.
        /// </summary>
        public static int AddMonitor(string monitorName, string monitorDllName)
        {
            int hr = 0;
            MONITOR_INFO_2 monitor = new MONITOR_INFO_2()
            {
                pDLLName = monitorDllName,
                pEnvironment = null,
                pName = monitorName,
            };

            if (AddMonitor(null, 2, ref monitor) == 0)
            {
                hr = Marshal.GetLastWin32Error();
                // Guarantees a failure is never reported as 0 even if no last error was set.
                if (hr == 0)
                {
                    hr = -1;
                }
            }

            return hr;
        }

        /// <summary>
        /// Lists installed monitors at level 2 using the two-call size-probe pattern; throws on any
        /// failure.
        /// </summary>
        public static List<MONITOR_INFO_2> GetMonitors()
        {
            List<MONITOR_INFO_2> monitors=new List<MONITOR_INFO_2>();
            uint dwNeeded = 0;
            uint dwReturned = 0;
            // The probe with a null buffer must fail to report the needed size; success here is
            // treated as an error.
            if (EnumMonitors(null, 2, IntPtr.Zero, 0, ref dwNeeded, ref dwReturned))
            {
                PrintUtilLogger.LogError("EnumMonitors should fail!");
                throw new Exception("EnumMonitors should fail!");
            }

            if (Marshal.GetLastWin32Error() == ERROR_INSUFFICIENT_BUFFER)
            {
                IntPtr pAddr = Marshal.AllocHGlobal((int)dwNeeded);
                try
                {
                    if (EnumMonitors(null, 2, pAddr, dwNeeded, ref dwNeeded, ref dwReturned))
                    {
                        IntPtr pTmp = pAddr;
                        Type type = typeof(MONITOR_INFO_2);
                        int offset = Marshal.SizeOf(type);
                        // Entries are packed back to back, so stepping by the managed struct size
                        // walks the native array; the strings they point to live in the same
                        // buffer and are copied before it is freed.
                        for (int i = 0; i < dwReturned; i++)
                        {
                            monitors.Add((MONITOR_INFO_2)Marshal.PtrToStructure(pTmp, type));
                            pTmp = IncrementPtr(pTmp, offset);
                        }

                        return monitors;
                    }
                }
                finally
                {
                    if (IntPtr.Zero != pAddr)
                        Marshal.FreeHGlobal(pAddr);
                }
            }

            // Reached when the probe fails with another error or the second call fails.
            throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
        }

        /// <summary>
        /// Adds a byte offset using the width of the current process so the address is not
        /// truncated on 64-bit.
        /// </summary>
        private static IntPtr IncrementPtr(IntPtr pPtr, int increment)
        {
            IntPtr ret = IntPtr.Zero;
            if (IntPtr.Size == 8)
            {
                Int64 tmp = pPtr.ToInt64();
                tmp += increment;
                ret = new IntPtr(tmp);
            }
            else
            {
                int tmp = pPtr.ToInt32();
                tmp += increment;
                ret = new IntPtr(tmp);
            }
            return ret;
        }

        /// <summary>
        /// Flag values passed straight to EnumPrinters; CONNECTIONS and FAVORITE share one value.
        /// </summary>
        [Flags()]
        enum PrinterEnumFlags
        {
            PRINTER_ENUM_DEFAULT            = 0x00000001,
            PRINTER_ENUM_LOCAL              = 0x00000002,
            PRINTER_ENUM_CONNECTIONS        = 0x00000004,
            PRINTER_ENUM_FAVORITE           = 0x00000004,
            PRINTER_ENUM_NAME               = 0x00000008,
            PRINTER_ENUM_REMOTE             = 0x00000010,
            PRINTER_ENUM_SHARED             = 0x00000020,
            PRINTER_ENUM_NETWORK            = 0x00000040,
            PRINTER_ENUM_EXPAND             = 0x00004000,
            PRINTER_ENUM_CONTAINER          = 0x00008000,
            PRINTER_ENUM_ICONMASK           = 0x00ff0000,
            PRINTER_ENUM_ICON1              = 0x00010000,
            PRINTER_ENUM_ICON2              = 0x00020000,
            PRINTER_ENUM_ICON3              = 0x00040000,
            PRINTER_ENUM_ICON4              = 0x00080000,
            PRINTER_ENUM_ICON5              = 0x00100000,
            PRINTER_ENUM_ICON6              = 0x00200000,
            PRINTER_ENUM_ICON7              = 0x00400000,
            PRINTER_ENUM_ICON8              = 0x00800000,
            PRINTER_ENUM_HIDE               = 0x01000000,
            PRINTER_ENUM_CATEGORY_ALL       = 0x02000000,
            PRINTER_ENUM_CATEGORY_3D        = 0x04000000
        }

        /// <summary>
        /// Level-8 driver info; field order and types must match the native layout exactly, or
        /// every later field is read from the wrong offset.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public struct DRIVER_INFO_8
        {
            public uint cVersion;

            public string pName;

            public string pEnvironment;

            public string pDriverPath;

            public string pDataFile;

            public string pConfigFile;

            public string pHelpFile;

            public string pDependentFiles;

            public string pMonitorName;

            public string pDefaultDataType;

            public string pszzPreviousNames;

            public System.Runtime.InteropServices.ComTypes.FILETIME ftDriverDate;

            public long dwDriverVersion;

            public string pszMfgName;

            public string pszOEMUrl;

            public string pszHardwareID;

            public string pszProvider;

            public string pszPrintProcessor;

            public string pszVendorSetup;

            public string pszzColorProfiles;

            public string pszInfPath;

            public uint dwPrinterDriverAttributes;

            public string pszzCoreDriverDependencies;

            public System.Runtime.InteropServices.ComTypes.FILETIME ftMinInboxDriverVerDate;

            public long dwlMinInboxDriverVerVersion;
        }

        /// <summary>
        /// Level-2 printer info; layout must match the native struct for the pointer stepping in
        /// EnumLocalPrinters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct PRINTER_INFO_2
        {
            public string pServerName;
            public string pPrinterName;
            public string pShareName;
            public string pPortName;
            public string pDriverName;
            public string pComment;
            public string pLocation;
            public IntPtr pDevMode;
            public string pSepFile;
            public string pPrintProcessor;
            public string pDatatype;
            public string pParameters;
            public IntPtr pSecurityDescriptor;
            public uint Attributes;
            public uint Priority;
            public uint DefaultPriority;
            public uint StartTime;
            public uint UntilTime;
            public uint Status;
            public uint cJobs;
            public uint AveragePPM;
        }

        /// <summary>
        /// Lists drivers for the local server and current environment; returns an empty list if the
        /// probe succeeds, throws otherwise.
        /// </summary>
        public static List<DRIVER_INFO_8> EnumPrinterDrivers()
        {
            uint dwLevel = 8;
            uint cbBuf = 0;
            uint pcbNeeded=0;
            uint cReturned=0;
            if (EnumPrinterDrivers(null, null, dwLevel, IntPtr.Zero, cbBuf, ref pcbNeeded, ref cReturned))
            {
                // A probe that succeeds with no buffer means nothing was enumerated.
                return new List<DRIVER_INFO_8>();
            }

            int error = Marshal.GetLastWin32Error();
            if (error == ERROR_INSUFFICIENT_BUFFER)
            {
                IntPtr pAddr = Marshal.AllocHGlobal((int)pcbNeeded);
                try
                {
                    if (EnumPrinterDrivers(null, null, dwLevel, pAddr, pcbNeeded, ref pcbNeeded, ref cReturned))
                    {
                        List<DRIVER_INFO_8> drivers = new List<DRIVER_INFO_8>();

                        IntPtr pTmp = pAddr;
                        Type type = typeof(DRIVER_INFO_8);
                        int offset = Marshal.SizeOf(type);
                        for (int i = 0; i < cReturned; i++)
                        {
                            drivers.Add((DRIVER_INFO_8)Marshal.PtrToStructure(pTmp, type));
                            pTmp = IncrementPtr(pTmp, offset);
                        }

                        return drivers;
                    }
                    else
                    {
                        error = Marshal.GetLastWin32Error();
                    }
                }
                finally
                {
                    if (IntPtr.Zero != pAddr)
                        Marshal.FreeHGlobal(pAddr);
                }
            }

            throw new System.ComponentModel.Win32Exception(error);
        }

        /// <summary>
        /// Lists printers installed on this machine only, not connections; same empty-list and
        /// throw rules as EnumPrinterDrivers.
        /// </summary>
        public static List<PRINTER_INFO_2> EnumLocalPrinters()
        {
            var enumFlags = PrinterEnumFlags.PRINTER_ENUM_LOCAL;
            uint dwLevel = 2;
            uint cbBuf = 0;
            uint pcbNeeded = 0;
            uint cReturned = 0;
            if (EnumPrinters(enumFlags, null, dwLevel, IntPtr.Zero, cbBuf, ref pcbNeeded, ref cReturned))
            {
                return new List<PRINTER_INFO_2>();
            }

            int error = Marshal.GetLastWin32Error();
            if (error == ERROR_INSUFFICIENT_BUFFER)
            {
                IntPtr pAddr = Marshal.AllocHGlobal((int)pcbNeeded);
                try
                {
                    if (EnumPrinters(enumFlags, null, dwLevel, pAddr, pcbNeeded, ref pcbNeeded, ref cReturned))
                    {
                        List<PRINTER_INFO_2> printers = new List<PRINTER_INFO_2>();

                        IntPtr pTmp = pAddr;
                        Type type = typeof(PRINTER_INFO_2);
                        int offset = Marshal.SizeOf(type);
                        for (int i = 0; i < cReturned; i++)
                        {
                            printers.Add((PRINTER_INFO_2)Marshal.PtrToStructure(pTmp, type));
                            pTmp = IncrementPtr(pTmp, offset);
                        }

                        return printers;
                    }
                    else
                    {
                        error = Marshal.GetLastWin32Error();
                    }
                }
                finally
                {
                    if (IntPtr.Zero != pAddr)
                        Marshal.FreeHGlobal(pAddr);
                }
            }

            throw new System.ComponentModel.Win32Exception(error);
        }

        /// <summary>
        /// Exact, case-sensitive comparison; any enumeration failure propagates as an exception.
        /// </summary>
        public static bool DoesMonitorExists(string monitorName)
        {
            return GetMonitors().Exists(m => m.pName == monitorName);
        }

        [System.Runtime.InteropServices.DllImport("DIFxAPI.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        private static extern int DriverPackageGetPath(string DriverPackageInfPath, StringBuilder pDestInfPath, out int pNumOfChars);

        /// <summary>
        /// Asks DIFxAPI where the package for this INF is stored; returns null on any failure,
        /// including a thrown exception, which is logged.
        /// </summary>
        public static string GetDriverPackagePath(string infFilePath)
        {
            try
            {
                int size = 0;
                // First call passes no buffer to learn the length; any other result skips straight
                // to null.
                if (DriverPackageGetPath(infFilePath, null, out size) == ERROR_INSUFFICIENT_BUFFER)
                {
                    // Two chars of extra room beyond the reported size for the terminator.
                    StringBuilder destInfPath = new StringBuilder(size + 2);
                    if (DriverPackageGetPath(infFilePath, destInfPath, out size) == 0)
                    {
                        return destInfPath.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                PrintUtilLogger.LogError($"GetDriverPackagePath {infFilePath} failed with error: {ex}", new object[] { "WinSpool" });
            }

            return null;
        }

        /// <summary>
        /// Deletes the named printer; throws Win32Exception if it cannot be opened or deleted.
        /// </summary>
        public static void UninstallPrinter(string printerName)
        {
            IntPtr hPrinter = IntPtr.Zero;
            PRINTER_DEFAULTS pd = new PRINTER_DEFAULTS()
            {
                DesiredAccess = 0xf000c,
                pDatatype = null,
                pDevMode = IntPtr.Zero
            };

            try
            {
                if (OpenPrinter(printerName, ref hPrinter, pd) == 0)
                {
                    throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
                }

                if (!DeletePrinter(hPrinter))
                {
                    throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
                }
            }
            finally
            {
                if (IntPtr.Zero != hPrinter)
                {
                    // The handle must still be closed after DeletePrinter; deletion completes once
                    // it is closed.
                    ClosePrinter(hPrinter);
                }
            }
        }

        /// <summary>
        /// Removes a monitor on the local machine for the current environment; returns false with
        /// the Win32 code on failure.
        /// </summary>
        public static bool DeleteMonitor(string name, out int errorCode)
        {
            errorCode = 0;
            
            if (DeleteMonitor(null, null, name) == 0)
            {
                errorCode = Marshal.GetLastWin32Error();
                return false;
            }

            return true;
        }
    }
}
