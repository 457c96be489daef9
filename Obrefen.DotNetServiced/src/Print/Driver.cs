using System;

namespace Obrefen.DotNetServiced.Print
{
    /// <summary>
    /// Driver object
    /// </summary>
    public class Driver : System.EnterpriseServices.ServicedComponent
    {
        private String m_name;
        private Boolean m_windowsNTDriver;
        private DriverFile m_driverDll;
        private Int32 m_windowsVersion;
        private DriverFile m_dataFile;
        private DriverFile m_configFile;
        private DriverFile m_helpFile;
        private DriverFile[] m_dependentFiles;
        private String m_monitorName;
        private String m_defaultDataType;
        private String[] m_previousNames;
        private DateTime m_date;
        private String m_version;
        private String m_manufacturer;
        private String m_url;
        private String m_hardwareID;
        private String m_provider;
        /// <summary>
        /// This buffer is shared by both catch blocks and is never cleared. Repeated calls to
        /// InitFromDriverInfo on the same instance log accumulated text.
        /// </summary>
        private System.Text.StringBuilder m_sb = new System.Text.StringBuilder();

        /// <summary>
        /// Constructor to initalize driver
        /// </summary>
        public Driver()
        {
        }

        /// <summary>
        /// Initialize Driver Information from DRIVER_INFO_6 object
        /// </summary>
        /// <param name="di">DRIVER_INFO_6</param>
        public void InitFromDriverInfo( DRIVER_INFO_6 di )
        {
            m_name = di.pName;
            m_windowsVersion = di.cVersion;
            // Only an exact "Windows NT x86" match is treated as an NT driver. Other environment
            // strings give false.
            m_windowsNTDriver = ( di.pEnvironment == "Windows NT x86" );
            m_driverDll = new DriverFile();
            m_driverDll.FullPath = di.pDriverPath;
            m_dataFile = new DriverFile();
            m_dataFile.FullPath = di.pDataFile;
            m_configFile = new DriverFile();
            m_configFile.FullPath = di.pConfigFile;
            m_helpFile = new DriverFile();
            m_helpFile.FullPath = di.pHelpFile;
            // DependentFiles and PreviousNames must not be null, because their Length is read
            // without a check.
            String[] filenames = di.DependentFiles;
            m_dependentFiles = new DriverFile[filenames.Length];
            for ( int i = 0; i < m_dependentFiles.Length; i++ )
            {
                m_dependentFiles[i] = new DriverFile();
                m_dependentFiles[i].FullPath = filenames[i];
            }
            m_monitorName = di.pMonitorName;
            m_defaultDataType = di.pDefaultDataType;
            String[] pn = di.PreviousNames;
            m_previousNames = new String[pn.Length];
            // A copy is made so the driver does not share the array exposed by the DRIVER_INFO_6
            // object.
            pn.CopyTo( m_previousNames, 0 );
            try
            {
                // FromFileTime throws ArgumentException for negative or out-of-range values. In
                // that case m_date keeps its default, DateTime.MinValue, and a warning is logged.
                m_date = DateTime.FromFileTime( di.ftDriverDate );
            }
            catch ( ArgumentException iae )
            {
                m_sb.Append( "\n" );
                m_sb.Append( iae.ToString() );
                m_sb.Append( "\n\n\n" );
                new CWWLog().logWarning(m_sb.ToString(), 0);
            }
            catch ( FormatException fe )
            {
                m_sb.Append( "\n" );
                m_sb.Append( fe.ToString() );
                m_sb.Append( "\n\n\n" );
                new CWWLog().logWarning(m_sb.ToString(), 0);
            }
            // The 64-bit version is stored as its decimal string. It is not split into dotted
            // major.minor parts.
            m_version = di.dwlDriverVersion.ToString();
            m_manufacturer = di.pszMfgName;
            m_url = di.pszOEMUrl;
            m_hardwareID = di.pszHardwareID;
            m_provider = di.pszProvider;
        }

        /// <summary>
        /// Windows Version the driver belong to
        /// 1 = Win95
        /// 2 = Win98 and WinME
        /// 3 = WinNT 3.5, 3.51, and 4.0 - with Win9x compatible drivers
        /// 4 = Win2k and greater - also Win9x greater than half-tone drivers
        /// </summary>
        public Int32 WindowsVersion
        {
            get
            {
                return m_windowsVersion;
            }
            set
            {
                m_windowsVersion = value;
            }
        }

        /// <summary>
        /// The common-use name of the driver (e.\g. "Obrefen WorkCentre Pro 232")
        /// </summary>
        public String Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        /// <summary>
        /// Indicates whether this is a Windows NT Driver (true)
        /// or a Windows 9x Driver (false)
        /// </summary>
        public Boolean WindowsNTDriver
        {
            get
            {
                return m_windowsNTDriver;
            }
            set
            {
                m_windowsNTDriver = value;
            }
        }

        /// <summary>
        /// Primary Driver DLL
        /// Returns DriverFile
        /// </summary>
        public DriverFile DriverDll
        {
            get
            {
                return m_driverDll;
            }
            set
            {
                m_driverDll = value;
            }
        }

        /// <summary>
        /// Returns DriverFile
        /// datafile required by printer driver (e.\g. .GPD, .PPD)
        /// </summary>
        public DriverFile DataFile
        {
            get
            {
                return m_dataFile;
            }
            set
            {
                m_dataFile = value;
            }
        }

        /// <summary>
        /// (Driver UI DLL)
        /// Returns DriverFile
        /// </summary>
        public DriverFile ConfigFile
        {
            get
            {
                return m_configFile;
            }
            set
            {
                m_configFile = value;
            }
        }

        /// <summary>
        /// Help file associated with printer driver
        /// Returns DriverFile
        /// </summary>
        public DriverFile HelpFile
        {
            get
            {
                return m_helpFile;
            }
            set
            {
                m_helpFile = value;
            }
        }

        /// <summary>
        /// Files required by printer driver
        /// Returns DriverFile
        /// </summary>
        public DriverFile[] DependentFiles
        {
            get
            {
                return m_dependentFiles;
            }
            set
            {
                m_dependentFiles = value;
            }
        }

        /// <summary>
        /// Name of monitor to use. (ie. "Print Monitor")
        /// </summary>
        public String MonitorName
        {
            get
            {
                return m_monitorName;
            }
            set
            {
                m_monitorName = value;
            }
        }

        /// <summary>
        /// Default Data type for the driver (example "RAW" or "XPS2GDI"
        /// </summary>
        public String DefaultDataType
        {
            get
            {
                return m_defaultDataType;
            }
            set
            {
                m_defaultDataType = value;
            }
        }

        /// <summary>
        /// Returns the namees of the previous version of this driver
        /// </summary>
        public String[] PreviousNames
        {
            get
            {
                return m_previousNames;
            }
            set
            {
                m_previousNames = value;
            }
        }

        /// <summary>
        /// Date printer driver was installed (from FILETIME structure)
        /// </summary>
        public DateTime Date
        {
            get
            {
                return m_date;
            }
            set
            {
                m_date = value;
            }
        }

        /// <summary>
        /// version # of printer driver
        /// </summary>
        public String Version
        {
            get
            {
                return m_version;
            }
            set
            {
                m_version = value;
            }
        }

        /// <summary>
        /// Manufacturer name (optionally overrides driver name with manufaturer,  Only available in Windows 2000 onward)
        /// </summary>
        public String Manufacturer
        {
            get
            {
                return m_manufacturer;
            }
            set
            {
                m_manufacturer = value;
            }
        }

        /// <summary>
        /// URL of OEM web site.
        /// </summary>
        public String Url
        {
            get
            {
                return m_url;
            }
            set
            {
                m_url = value;
            }
        }

        /// <summary>
        /// Hardware ID of printer as reported by printer via IEEE1284 bus? (sometimes returns "CITOH")
        /// </summary>
        public String HardwareID
        {
            get
            {
                return m_hardwareID;
            }
            set
            {
                m_hardwareID = value;
            }
        }

        /// <summary>
        /// provider name
        /// </summary>
        public String Provider
        {
            get
            {
                return m_provider;
            }
            set
            {
                m_provider = value;
            }
        }

    }
}
