using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Obrefen.CWW.Discovery.IxdeLix.SecurityProvider;

namespace Obrefen.CWW.Discovery.IxdeLix.NonComPlus
{
    /// <summary>
    /// Wrapper class for NetAPI.
    /// </summary>
    public class TalriraNetAPI : ITalriraNetAPI
    {
        #region private fields
        private TalriraEventLog m_log = new TalriraEventLog();
        #endregion

        #region const structures
        /// <summary>
        /// Server type masks for NetServerEnum: this flag enumerates domains; the all-ones value
        /// enumerates every server type.
        /// </summary>
        private const UInt32 ALL_DOMAINS = 0x80000000;
        private const UInt32 ALL_SERVERS = 0xffffffff;
        private const UInt32 NERR_Success = 0;
        #endregion

        /// <summary>
        /// Matches the native SERVER_INFO_101 layout: field order and sizes must not change, since
        /// entries are read by stepping through the buffer by this struct's size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct SERVER_INFO_101
        {
            public Int32 dwPlatformID;       // platform_id
            public IntPtr lpszServerName;
            public Int32 dwVersionMajor;		// version_major
            public Int32 dwVersionMinor;		// version_minor
            public Int32 dwType;				// type
            public IntPtr lpszComment;       // comment_sz
        }

        #region Win32API
        [DllImport("netapi32.dll")]
        internal static extern void NetApiBufferFree(IntPtr bufptr);

        [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
        internal static extern UInt32 NetServerEnum(IntPtr ServerName, UInt32 level, ref IntPtr siPtr, UInt32 prefmaxlen, ref UInt32 entriesread, ref UInt32 totalentries, UInt32 servertype, [MarshalAs(UnmanagedType.LPWStr)] string domain, IntPtr resumeHandle);

        [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
        internal static extern UInt32 NetServerGetInfo(
          [MarshalAs(UnmanagedType.LPWStr)] string ServerName,
          UInt32 level,
          ref IntPtr buffPtr);

        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public TalriraNetAPI()
        {
        }

        #region ITalriraNetAPI implementation
        /// <summary>
        /// GetAllDomainNames returns all domain names on the LAN.
        /// This will always return list, even if no domains is there. 
        /// </summary>
        /// <returns></returns>
        public string[] GetAllDomainNames()
        {
            string[] domainNames = null;
            IxdeLix.TalriraNetAPI.DOMSTATUSCODE status = IxdeLix.TalriraNetAPI.DOMSTATUSCODE.UNKNOWN;
            // Null is returned when enumeration failed or threw, not an empty array.
            IxdeLix.TalriraNetAPI.ManagedServerInfo101[] domainNetServerInfoArray = this.NetServerEnumerator(ALL_DOMAINS, null, out status);
            if (domainNetServerInfoArray != null)
            {
                domainNames = new string[domainNetServerInfoArray.Length];
                for (int c = 0; c < domainNetServerInfoArray.Length; c++)
                {
                    domainNames[c] = domainNetServerInfoArray[c].serverName;
                }
            }
            return domainNames;
        }

        /// <summary>
        /// GetDomainComputers returns all computer names for a given domain on the LAN. 
        /// </summary>
        /// <returns></returns>
        public IxdeLix.TalriraNetAPI.DomainComputerInfo GetDomainComputers(string domainName)
        {
            IxdeLix.TalriraNetAPI.DomainComputerInfo info = new IxdeLix.TalriraNetAPI.DomainComputerInfo();            
            IxdeLix.TalriraNetAPI.DOMSTATUSCODE status = IxdeLix.TalriraNetAPI.DOMSTATUSCODE.UNKNOWN;
            // The status tells callers why the array may be null or empty, e.g.
            // CURRENTLY_UNAVAILABLE or LOGON_FAILURE.
            info.ManagedServerInfoArr = NetServerEnumerator(ALL_SERVERS, domainName, out status);
            info.Status = status;
            return info;
        }

        /// <summary>
        /// Returns the version number of Microsoft Windows computer
        /// </summary>
        /// <param name="windowsComputerName"></param>
        /// <returns></returns>
        public IxdeLix.TalriraNetAPI.ManagedServerInfo101 NetServerGetInfo(string windowsComputerName)
        {
            IxdeLix.TalriraNetAPI.ManagedServerInfo101 msi101; 
            msi101 = new IxdeLix.TalriraNetAPI.ManagedServerInfo101();
            // Fields stay at -1 or None if the lookup fails, so callers can tell no data from real
            // values.
            InitStruct(out msi101);

            IntPtr ptr = IntPtr.Zero;
            try
            {
                UInt32 level = 101;
                // Level 101 must match SERVER_INFO_101; a non-zero status leaves the default
                // values from InitStruct.
                UInt32 status = NetServerGetInfo(windowsComputerName, level, ref ptr);

                if (status == 0)
                {
                    TalriraNetAPI.SERVER_INFO_101 si101 = (TalriraNetAPI.SERVER_INFO_101)Marshal.PtrToStructure(ptr, typeof(TalriraNetAPI.SERVER_INFO_101));
                    msi101.dwPlatformID = si101.dwPlatformID;
                    msi101.serverName = Marshal.PtrToStringAuto(si101.lpszServerName);
                    msi101.dwVersionMajor = si101.dwVersionMajor;
                    msi101.dwVersionMinor = si101.dwVersionMinor;
                    msi101.dwType = (IxdeLix.TalriraNetAPI.ServerType)(UInt32)si101.dwType;
                    msi101.comment = Marshal.PtrToStringAuto(si101.lpszComment);
                }
            }
            catch (ArgumentException argexp)
            {
                m_log.Log(argexp.ToString(), EventLogEntryType.Error);
            }
            catch (System.MissingMethodException missmethexp)
            {
                m_log.Log(missmethexp.ToString(), EventLogEntryType.Error);
            }
            finally
            {
                // The buffer from NetServerGetInfo belongs to NetAPI and must be released with
                // NetApiBufferFree, never with Marshal free functions.
                if (!ptr.Equals(IntPtr.Zero))
                {
                    NetApiBufferFree(ptr);
                    ptr = IntPtr.Zero;
                }
            }

            return (msi101);
        }

        #endregion

        #region helper methods
        private IxdeLix.TalriraNetAPI.ManagedServerInfo101[] NetServerEnumerator(UInt32 serverType, string domainName, out IxdeLix.TalriraNetAPI.DOMSTATUSCODE status)
        {
            IxdeLix.TalriraNetAPI.ManagedServerInfo101[] sta = null;
            status = IxdeLix.TalriraNetAPI.DOMSTATUSCODE.UNKNOWN;

            IntPtr ptr = IntPtr.Zero;
            try
            {
                UInt32 level = 101;
                // The all-ones value as prefmaxlen asks NetAPI to allocate as much as needed, so
                // all entries come back in one buffer.
                UInt32 prefmaxlen = ALL_SERVERS;
                UInt32 entriesread = 0;
                UInt32 totalentries = 0;
                UInt32 enumStatus = NetServerEnum(IntPtr.Zero, level, ref ptr, prefmaxlen,
                  ref entriesread, ref totalentries, serverType, domainName, IntPtr.Zero);

                // Win32 codes: 6118 is the server list being unavailable, 53 is network path not
                // found, 1326 is logon failure. Other non-zero codes are only logged and status
                // stays UNKNOWN.
                if (enumStatus == 6118)
                {
                    m_log.Log("The list of servers for " + domainName + " is not currently available");
                    status = IxdeLix.TalriraNetAPI.DOMSTATUSCODE.CURRENTLY_UNAVAILABLE;
                }
                else if (enumStatus == 53)
                {
                    m_log.Log("The network path was not found for " + domainName);
                    status = IxdeLix.TalriraNetAPI.DOMSTATUSCODE.NETWORK_PATH_NOT_FOUND;
                }
                else if (enumStatus == 1326)
                {
                    m_log.Log("Logon failure: unknown user name or bad password for " + domainName);
                    status = IxdeLix.TalriraNetAPI.DOMSTATUSCODE.LOGON_FAILURE;
                }
                else if (enumStatus != NERR_Success)
                {
                    m_log.Log("Win32API.NetServerEnum Error code=" + enumStatus.ToString());
                }

                // No resume handle is used, so a partial result is treated as failure; the catch
                // then logs it and the method returns null.
                if (entriesread != totalentries)
                {
                    throw new Exception("NetServerEnum Error entriesread != totalentries, buffer not large enough");
                }

                sta = new IxdeLix.TalriraNetAPI.ManagedServerInfo101[entriesread];

                for (int i = 0; i < (long)entriesread; i++)
                {
                    // Entry i lies at base + i * SizeOf(SERVER_INFO_101); e.g. with a 24-byte
                    // struct, entry 2 starts 48 bytes in.
                    long entryAddress = ptr.ToInt64() + Marshal.SizeOf(default(TalriraNetAPI.SERVER_INFO_101)) * (Int64)i;

                    TalriraNetAPI.SERVER_INFO_101 si101 = (TalriraNetAPI.SERVER_INFO_101)Marshal.PtrToStructure(new IntPtr(entryAddress), typeof(TalriraNetAPI.SERVER_INFO_101));
                    sta[i] = new IxdeLix.TalriraNetAPI.ManagedServerInfo101();
                    InitStruct(out sta[i]);
                    sta[i].dwPlatformID = si101.dwPlatformID;
                    sta[i].serverName = Marshal.PtrToStringAuto(si101.lpszServerName);
                    sta[i].dwVersionMajor = si101.dwVersionMajor;
                    sta[i].dwVersionMinor = si101.dwVersionMinor;
                    sta[i].dwType = (IxdeLix.TalriraNetAPI.ServerType)(UInt32)si101.dwType;
                    sta[i].comment = Marshal.PtrToStringAuto(si101.lpszComment);
                }
                // A known failure code set earlier is kept; only an unset status after success becomes OK.
                if (status == IxdeLix.TalriraNetAPI.DOMSTATUSCODE.UNKNOWN && enumStatus == NERR_Success)
                {
                    status = IxdeLix.TalriraNetAPI.DOMSTATUSCODE.OK;
                }
            }
            catch (ArgumentException argexp)
            {
                m_log.Log(argexp.ToString(), EventLogEntryType.Error);
            }
            catch (OverflowException overflowexp)
            {
                m_log.Log(overflowexp.ToString(), EventLogEntryType.Error);
            }
            catch (System.MissingMethodException missmethexp)
            {
                m_log.Log(missmethexp.ToString(), EventLogEntryType.Error);
            }
            catch (Exception e)
            {
                m_log.Log(e.ToString(), EventLogEntryType.Error);
            }
            finally
            {
                // Release Memory
                if (!ptr.Equals(IntPtr.Zero))
                {
                    NetApiBufferFree(ptr);
                    ptr = IntPtr.Zero;
                }
            }

            return (sta);
        }

        private void InitStruct(out IxdeLix.TalriraNetAPI.ManagedServerInfo101 msi101)
        {
            msi101 = new IxdeLix.TalriraNetAPI.ManagedServerInfo101();
            msi101.dwPlatformID = -1;
            msi101.dwVersionMajor = -1;
            msi101.dwVersionMinor = -1;
            msi101.dwType = IxdeLix.TalriraNetAPI.ServerType.None;
        }

        #endregion

        #region for internal test only
        /// <summary>
        /// The switch is static, so setting TraceLevelProperty changes the level for every instance
        /// in the process.
        /// </summary>
        private static System.Diagnostics.TraceSwitch m_traceLevel = new System.Diagnostics.TraceSwitch("DiscoveryTraceSwitch", "Controls trace logging levels for this class");

        public Int32 TraceLevelProperty
        {
            get
            {
                return ((Int32)m_traceLevel.Level);
            }

            set
            {
                m_traceLevel.Level = ((TraceLevel)value);
            }
        }
        #endregion
    }
}
