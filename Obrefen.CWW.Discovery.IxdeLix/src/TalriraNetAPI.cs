using System;
using System.Diagnostics;
using System.EnterpriseServices;
using Obrefen.CWW.Discovery.IxdeLix.ComPlus;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;
using Obrefen.CWW.TalriraDiscoveryConst;

namespace Obrefen.CWW.Discovery.IxdeLix
{
	/// <summary>
	/// Summary description for TalriraNetAPI.
	/// </summary>
	public class TalriraNetAPI
	{
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
		public TalriraNetAPI()
		{
            // Defaults to COM+ when the configuration cannot be read.
            bool runInComPlus = true;
            try
            {
               // Only the four exception types below lead to the default.
               runInComPlus = TalriraDiscoveryConst.discoveryConfiguration.Load().RunInComPlus;
            }
            catch (System.IO.IOException) { }
            catch (System.Security.SecurityException) { }
            catch (System.UnauthorizedAccessException) { }
            catch (RegistrationException) { }

            if (runInComPlus) { this.netObj = new ComPlus.TalriraNetAPI(); }
            else { this.netObj = new NonComPlus.TalriraNetAPI(); }
        }

        #endregion

        #region Internal Variables

        /// <summary>
        /// Set once in the constructor and never replaced.
        /// </summary>
        private ITalriraNetAPI netObj;

        #endregion

        #region Internal Enum, Classes, and Structures

        /// <summary>
        /// TalriraNetAPI Constants
        /// </summary>
	    public const int UNKNOWN_VALUE_TYPE = -1;

        /// <summary>
        /// ServerType.
        /// </summary>
        [Flags]
        public enum ServerType : uint
        {
            /// <summary>
            /// None
            /// </summary>
            None               = 0x00000000,
            /// <summary>
            /// Workstation
            /// </summary>
            Workstation        = 0x00000001,
            /// <summary>
            /// Server
            /// </summary>
            Server             = 0x00000002,
            /// <summary>
            /// SQL Server
            /// </summary>
            SQLServer          = 0x00000004,
            /// <summary>
            /// Domain Controller
            /// </summary>
            DomainController   = 0x00000008,
            /// <summary>
            /// Domain Controller Backup
            /// </summary>
            DomainBackupController   = 0x00000010,
            /// <summary>
            /// Time Source
            /// </summary>
            TimeSource         = 0x00000020,
            /// <summary>
            /// AFP
            /// </summary>
            AFP                = 0x00000040,
            /// <summary>
            /// Novell
            /// </summary>
            Novell             = 0x00000080,
            /// <summary>
            /// Domain Member.
            /// </summary>
            DomainMember       = 0x00000100,
            /// <summary>
            /// Print
            /// </summary>
            PrintQueue         = 0x00000200,
            /// <summary>
            /// Dialin
            /// </summary>
            Dialin             = 0x00000400,
            /// <summary>
            /// Xenix
            /// </summary>
            Xenix              = 0x00000800,
            /// <summary>
            /// Shares its value with Xenix, so the two cannot be told apart and ToString may give
            /// either name.
            /// </summary>
            Unix               = 0x00000800,
            /// <summary>
            /// NT
            /// </summary>
            NT                 = 0x00001000,
            /// <summary>
            /// Windows for Workgroups
            /// </summary>
            WFW                = 0x00002000,
            /// <summary>
            /// Server MFPN Type
            /// </summary>
            MFPN               = 0x00004000,
            /// <summary>
            /// Server NT Type
            /// </summary>
            NTServer           = 0x00008000,

            /// <summary>
            /// The flags below have no doc comments; their values follow the SV_TYPE list in the
            /// ManagedServerInfo101 summary.
            /// </summary>
            PotentialBrowser   = 0x00010000,
            BackupBrowser      = 0x00020000,
            MasterBrowser      = 0x00040000,
            DomainMaster       = 0x00080000,
            OSF                = 0x00100000,
            VMS                = 0x00200000,
            Windows            = 0x00400000,
            DFS                = 0x00800000,
            ClusterNT          = 0x01000000,
            TerminalServer     = 0x02000000,
            /// <summary>
            /// 0x04000000 and 0x08000000 have no member here, so those bits show as a number in
            /// ToString.
            /// </summary>
            DCE                = 0x10000000,
            AlternateXPort     = 0x20000000,
            ListOnly           = 0x40000000,
        }

        /// <summary>
        /// DOMSTATUSCODE.
        /// </summary>
        [Serializable]
        public enum DOMSTATUSCODE
        {
            /// <summary>
            /// Only 0 and 1 are status values; the others keep the raw Windows error code as their
            /// value, except ACCESS_DENIED, which is 2 rather than the error code 5.
            /// </summary>
            UNKNOWN                = 0,    // NetAPI not successfully called.
            OK                     = 1,    // NetAPI processed the request.
            ACCESS_DENIED          = 2,    // When NetAPI returns 5
            NETWORK_PATH_NOT_FOUND = 53,   // When NetWKSTAUserEnum returns 53 or NetServerEnum returns 53.
            LOGON_FAILURE          = 1326, // User logon failure
            CURRENTLY_UNAVAILABLE  = 6118  // When NetServerEnum returns 6118, e.g. "The list of servers for this workgroup is not currently available"
        }

        /// <summary>
        /// Carries both the result status and the servers found, so callers should check Status
        /// before reading the array.
        /// </summary>
        [Serializable]
        public class DomainComputerInfo
        {
            private DOMSTATUSCODE m_status;
            public DOMSTATUSCODE Status
            {
                get { return m_status; }
                set { m_status = value; }
            }

            /// <summary>
            /// May be null when the call did not succeed.
            /// </summary>
            private ManagedServerInfo101[] m_dsiArr;
            public ManagedServerInfo101[] ManagedServerInfoArr
            {
                get { return m_dsiArr; }
                set { m_dsiArr = value; }
            }
        }

        /// <summary>
        /// ManagedServerInfo101 
        /// dwPlatformID is one of the following values.
        /// 
        ///   SV_PLATFORM_ID_OS2      400
        ///   SV_PLATFORM_ID_NT       500
        ///   SV_PLATFORM_ID_OSF      600
        ///   SV_PLATFORM_ID_VMS      700
        /// 
        /// dwVersionMajor is the operating system version number for the server.
        /// The low-order 4 bits of this member contain the major version number of the operating system for the server.
        ///   e.g. Windows NT 4.0 uses the 4.0 version number.
        /// 
        /// dwVersionMinor is the operating system version number for the server.
        /// The low-order 4 bits of this member specify the minor version of the operating system.
        /// The high-order 4 bits specify the major version of the platform. 
        ///   e.g. WindowsxX64 defined as ((PLATFORM_ID_NT*0x10000)|(VER_MAJOR*0x100))
        /// And in this example, the dwVersionMinor is 0 extracted.
        ///  
        /// dwType is one of the following values.
        /// 
        ///   SV_TYPE_WORKSTATION           The server is running a Windows NT or Windows Millennium Edition 
        ///                                 operating system. 
        ///   
        ///   SV_TYPE_SERVER                The server is running a Windows NT or Windows Millennium Edition 
        ///                                 operating system.
        ///                                 
        ///   SV_TYPE_SQLSERVER             Any server running with Microsoft SQL Server. 
        ///   
        ///   SV_TYPE_DOMAIN_CTRL           The server is a primary domain controller. 
        ///   
        ///   SV_TYPE_DOMAIN_BAKCTRL        The server is a backup domain controller. 
        ///   
        ///   SV_TYPE_TIME_SOURCE           The server is running the Timesource service. 
        ///   
        ///   SV_TYPE_AFP                   Apple File Protocol servers. 
        ///   
        ///   SV_sTYPE_NOVELL               The server is running the Netware best service. 
        ///   
        ///   SV_TYPE_DOMAIN_MEMBER         Server that is a member of a domain 
        ///   
        ///   SV_TYPE_PRINTQ_SERVER         Server sharing print queue 
        ///   
        ///   SV_TYPE_DIALIN_SERVER         Server running a dial-in service. 
        ///   
        ///   SV_TYPE_XENIX_SERVER          Xenix server. 
        ///   
        ///   SV_TYPE_NT                    The server is running Windows NT/2000 or Windows Millennium Edition 
        /// 
        ///   SV_TYPE_WFW                   Server is running Windows for Workgroups. 
        ///   
        ///   SV_TYPE_SERVER_MFPN           Microsoft File and Print for NetWare 
        ///   
        ///   SV_TYPE_SERVER_NT             Windows NT or Windows Millennium Edition server that is 
        ///                                 not a domain controller. 
        ///   
        ///   SV_TYPE_POTENTIAL_BROWSER     Server that can run the browser service 
        ///   
        ///   SV_TYPE_BACKUP_BROWER         Backup browser server 
        ///   
        ///   SV_TYPE_MASTER_BROWSER        Master browser server 
        ///   
        ///   SV_TYPE_DOMAIN_MASTER         Server running the domain master browser.
        ///                                 This server manages internetwork broadcasts.
        ///   
        ///   SV_TYPE_SERVER_OSF            OSF server 
        ///   
        ///   SV_TYPE_SERVER_VMS            VMS server. 
        ///   
        ///   SV_TYPE_WINDOWS               Windows 95, Windows 98, or Windows Me server 
        ///   
        ///   SV_TYPE_DFS                   Root of a distributed file system (DFS) tree 
        ///   
        ///   SV_TYPE_CLUSTER_NT            Windows NT server in a server cluster 
        ///   
        ///   SV_TYPE_TERMINALSERVER        Terminal server, which is a server running the Terminal Server service 
        ///
        ///   SV_TYPE_DCE                   Server running the Distributed Computing Environment (DCE)
        ///                                 Time service. 
        ///
        ///   SV_TYPE_ALTERNATE_XPORT       Return list for alternate transport 
        ///   
        ///   SV_TYPE_LOCAL_LIST_ONLY       Server maintains a list of available servers.
        /// 
        /// </summary>
        [Serializable]
		public struct ManagedServerInfo101
		{
            /// <summary>
            /// Platform and version fields are ints in the layout given by the summary above; for
            /// example, major version 4 and minor 0 stand for NT 4.0.
            /// </summary>
            public int  dwPlatformID;
			public string serverName;
            public int  dwVersionMajor;
            public int  dwVersionMinor;
			/// <summary>
			/// A flags value; test bits with HasFlag or a mask rather than equality, since a server
			/// usually sets several.
			/// </summary>
			public ServerType dwType;
			public string comment;
		}
        #endregion

        #region Methods

        /// <summary>
        /// Method is used to get the list of Domain Names
        /// </summary>
        /// <returns></returns>
        public string[] GetAllDomainNames()
        {
            // Each method forwards unchanged to the implementation picked in the constructor.
            return netObj.GetAllDomainNames();
        }

        /// <summary>
        /// Method is used to get the Domain computer info
        /// </summary>
        /// <param name="domainName">string domainName</param>
        /// <returns></returns>
        public DomainComputerInfo GetDomainComputers(string domainName)
        {
            return netObj.GetDomainComputers(domainName);
        }

        /// <summary>
        /// Method is used to get the Server Info based on the Windows Computer Name
        /// </summary>
        /// <param name="windowsComputerName">string windowsComputerName</param>
        /// <returns></returns>
        public ManagedServerInfo101 NetServerGetInfo(string windowsComputerName)
        {
            // Looks up one computer by its Windows name.
            return netObj.NetServerGetInfo(windowsComputerName);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Property to Set/Get Trace Level
        /// </summary>
	    public TraceLevel TraceLevelProperty
        {
            get { return (TraceLevel) netObj.TraceLevelProperty; }
            set { netObj.TraceLevelProperty = (int) value; }
        }

        #endregion

    }
}
