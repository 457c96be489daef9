using Obrefen.CWW.Discovery;
using System;
using System.Data;
using System.Reflection;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    /// <remarks>
    /// The following objects are created within this object.
    ///     _ConfigSetApplyResult;
    /// </remarks>
    public abstract class ConfigSetBase
    {
        private bool _IsRebootRequired = false;
        /// <summary>
        /// 0 means no device; see IsPrinter for which values count as a printer.
        /// </summary>
        private long _PrinterID = 0;
        private IDataReader _PrinterDeviceDB = null;
        protected bool hy = false;
        private ConfigSetResults _ConfigSetApplyResult = new ConfigSetResults();
        private PrinterType _PrinterType = PrinterType.Unknown;
        /// <summary>
        /// Handed to every service created below; it must be assigned before the first service or
        /// maker lookup, since services are cached once built.
        /// </summary>
        public CommunicationSystem mCommunicationSystem = null;
        private int _PolicyID = 0;
        private Discovery.ManufacturerType _ManufacturerType = Discovery.ManufacturerType.Unknown;

        public long PrinterID
        {
            get { return _PrinterID; }
            set { _PrinterID = value; }
        }

        public int PolicyID
        {
            get { return _PolicyID; }
            set { _PolicyID = value; }
        }

        public bool IsRebootRequired
        {
            get { return _IsRebootRequired; }
            set { _IsRebootRequired = value; }
        }

        /// <summary>
        /// Protected so only derived configuration sets can be created.
        /// </summary>
        protected ConfigSetBase() { }

        /// <summary>
        /// Get the Printer Type
        /// </summary>
        public PrinterType PrinterType
        {
            get
            {
                // Unknown doubles as "not yet loaded", so a printer whose stored type really is
                // Unknown is read from the database on every access.
                if (_PrinterType == PrinterType.Unknown)
                {
                    // The long ID is narrowed to int here; Convert.ToInt32 throws
                    // OverflowException for IDs outside the int range.
                    Printer printer = new Printer(Convert.ToInt32(_PrinterID));
                    _PrinterType = (PrinterType)printer.p_type;
                }
                return _PrinterType;
            }
        }

        /// <summary>
        /// Get the manufacturer type
        /// </summary>
        public Discovery.ManufacturerType ManufacturerType
        {
            get
            {
                // For a non-printer the stored value is returned as is, without contacting any
                // service, so it stays Unknown unless set explicitly.
                if (IsPrinter)
                {
                    // Resolved once; after a known maker is cached, later reads skip the service.
                    // If the service itself reports Unknown, the next read asks again.
                    if (_ManufacturerType == Discovery.ManufacturerType.Unknown)
                    {
                        // Without discovery data or an IP address the service is still created,
                        // with an empty address, so a maker is asked for in every case.
                        if (DiscoveryInfo != null && DiscoveryInfo.IPAddress != null)
                        {
                            ConfigSetService csContext = new ConfigSetService(DiscoveryInfo.IPAddress, mCommunicationSystem);
                            _ManufacturerType = csContext.ManufacturerType;
                        }
                        else
                        {
                            ConfigSetService csContext = new ConfigSetService("", mCommunicationSystem);
                            _ManufacturerType = csContext.ManufacturerType;
                        }
                    }
                }
                return _ManufacturerType;
            }
            set
            {
                _ManufacturerType = value;
            }
        }

        /// <summary>
        /// Get or Set the Update Result.  
        /// </summary>
        /// <remarks>
        /// This is use to keep track of the changed element when they are applied.  This info is store in the ConfigSetResults
        /// Class.
        /// </remarks>
        [System.Xml.Serialization.XmlIgnore]
        public ConfigSetResults ConfigSetApplyResult
        {
            get
            {
                return _ConfigSetApplyResult;
            }
            set
            {
                // Stored before logging, so the getter returns the new value even when the history
                // write fails.
                _ConfigSetApplyResult = value;


                // Only the listed I/O, state, configuration, SQL and cast exceptions are caught
                // and logged; the result has already been stored by then, so a logging failure of
                // those kinds leaves the new result in place. Any other exception type passes to
                // the caller after the field has changed.
                try
                {
                    DevicePropertyHistory prop = new DevicePropertyHistory(GlobalSettings.getInstance());
                    // Setting the apply result also writes its change history to the device
                    // history, tagged as a web change by the current remote user, so assigning a
                    // result is never a pure data change and each assignment logs once more.
                    prop.LogResults((int)this.PrinterID, PrinterChangeSourceType.Web, null, Common.GetRemoteWebUser(), value.PrinterChangeHistory);
                }
                catch (System.IO.IOException ex)
                {
                    ErrorLog.getInstance().logError(ex.Message);
                }
                catch (System.InvalidOperationException exi)
                {
                    ErrorLog.getInstance().logError(exi.Message);
                }
                catch (System.Configuration.ConfigurationErrorsException exc)
                {
                    ErrorLog.getInstance().logError(exc.Message);
                }
                catch (System.Data.SqlClient.SqlException exes)
                {
                    ErrorLog.getInstance().logError(exes.Message);
                }
                catch (System.InvalidCastException exic)
                {
                    ErrorLog.getInstance().logError(exic.Message);
                }
            }
        }

        /// <summary>
        /// Get or Set the device properties.  
        /// </summary>
        /// <remarks>
        /// This is retrieve from the device database and store in a IDataReader Class.  
        /// You must first call RetrievePrinterSettings or RetrievePrinterSettingFromMetaFile
        /// for this to be populated.
        /// </remarks>
        [System.Xml.Serialization.XmlIgnore]
        public IDataReader PrinterDeviceDB
        {
            get
            {
                // Opened once and advanced to the first row so callers can read columns straight
                // away. A later read returns the same reader in its current position; assigning
                // null makes the next read query the database again.
                if (_PrinterDeviceDB == null)
                {
                    _PrinterDeviceDB = GetPrinterRecordset();
                    // The return of Read is not checked, so with no matching device row the reader
                    // is handed back with no current row.
                    _PrinterDeviceDB.Read();
                }
                return _PrinterDeviceDB;
            }
            set
            {
                _PrinterDeviceDB = value;
            }
        }
        /// <summary>
        /// Holds the device information from the Database for this printer.
        /// Used to open the Network Connection to talk to the Printer
        /// </summary>
        private DiscoveryInfo _DiscoveryInfo;

        /// <summary>
        /// Return discovery information from the Database for this device
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DiscoveryInfo DiscoveryInfo
        {
            get
            {
                // Looked up by PrinterID on first use and cached; a lookup that returns null is
                // retried on the next read. Changing PrinterID afterwards does not refresh the
                // cached entry.
                if (_DiscoveryInfo == null)
                {
                    _DiscoveryInfo = ConfigSetManager.GetDeviceByPrinterID(PrinterID);
                    // The device services reach the device with its stored communities, through the communication system.
                    if (_DiscoveryInfo != null && mCommunicationSystem != null)
                    {
                        mCommunicationSystem.GET_CommStr = _DiscoveryInfo.GET_CommStr;
                        mCommunicationSystem.SET_CommStr = _DiscoveryInfo.SET_CommStr;
                    }
                }

                return _DiscoveryInfo;
            }
            set
            {
                _DiscoveryInfo = value;
            }
        }

        /// <summary>Get Protocol Service Object.  </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ProtocolService ProtocolService
        {
            get
            {
                // Created only when discovery data supplies a non-empty IP address; otherwise null
                // is returned and nothing is cached, so a later read tries again. The other
                // service properties below follow the same rule.
                if (_ProtocolService == null)
                {
                    if (DiscoveryInfo != null && !String.IsNullOrEmpty(DiscoveryInfo.IPAddress))
                        _ProtocolService = new ProtocolService(DiscoveryInfo.IPAddress, mCommunicationSystem);
                }

                return _ProtocolService;
            }
            set
            {
                _ProtocolService = value;
            }
        }
        /// <summary>
        /// Holds the Protocol Service Object
        /// </summary>
        private ProtocolService _ProtocolService;

        /// <summary>Get Scan Service Services Object.  </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ScanServiceServices ScanServiceServices
        {
            get
            {
                if (_ScanServiceServices == null)
                {
                    if (DiscoveryInfo != null && !String.IsNullOrEmpty(DiscoveryInfo.IPAddress))
                        _ScanServiceServices = new ScanServiceServices(DiscoveryInfo.IPAddress, mCommunicationSystem);
                }

                return _ScanServiceServices;
            }
            set
            {
                _ScanServiceServices = value;
            }
        }
        /// <summary>
        /// Holds the ScanServiceServices Service Object
        /// </summary>
        private ScanServiceServices _ScanServiceServices;

        /// <summary>Get Security Service Object.  </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal SecurityService SecurityService
        {
            get
            {
                if (_SecurityService == null)
                {
                    if (DiscoveryInfo != null && !String.IsNullOrEmpty(DiscoveryInfo.IPAddress))
                        _SecurityService = new SecurityService(DiscoveryInfo.IPAddress, mCommunicationSystem);
                }

                return _SecurityService;
            }
            set
            {
                _SecurityService = value;
            }
        }
        /// <summary>
        /// Holds the Security Service Object
        /// </summary>
        private SecurityService _SecurityService;

        /// <summary>Get PrinterDefault Service Object.  </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal PrinterDefaultService PrinterDefaultService
        {
            get
            {
                if (_PrinterDefaultService == null)
                {
                    if (DiscoveryInfo != null && !String.IsNullOrEmpty(DiscoveryInfo.IPAddress))
                        _PrinterDefaultService = new PrinterDefaultService(DiscoveryInfo.IPAddress, mCommunicationSystem);
                }

                return _PrinterDefaultService;
            }
            set
            {
                _PrinterDefaultService = value;
            }
        }
        /// <summary>
        /// Holds the PrinterDefaultService Service Object
        /// </summary>
        private PrinterDefaultService _PrinterDefaultService;

        /// <summary>Get Asset Service Object.  </summary>
        [System.Xml.Serialization.XmlIgnore]
        public AssetService AssetService
        {
            get
            {
                if (_AssetService == null)
                {
                    if (DiscoveryInfo != null && !String.IsNullOrEmpty(DiscoveryInfo.IPAddress))
                        _AssetService = new AssetService(DiscoveryInfo.IPAddress, mCommunicationSystem);
                }

                return _AssetService;
            }
            set
            {
                _AssetService = value;
            }
        }
        /// <summary>
        /// Holds the Asset Service Object
        /// </summary>
        private AssetService _AssetService;

        /// <summary>Get PrinterServices Service Object.  </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal PrinterServicesService PrinterServicesService
        {
            get
            {
                if (_PrinterServicesService == null)
                {
                    if (DiscoveryInfo != null && !String.IsNullOrEmpty(DiscoveryInfo.IPAddress))
                        _PrinterServicesService = new PrinterServicesService(DiscoveryInfo.IPAddress, mCommunicationSystem);
                }

                return _PrinterServicesService;
            }
            set
            {
                _PrinterServicesService = value;
            }
        }
        /// <summary>
        /// Holds the PrinterServices Service Object
        /// </summary>
        private PrinterServicesService _PrinterServicesService;

        /// <summary>Get Job Accounting Service Object.  </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal JobAccountingServices JobAccountingServices
        {
            get
            {
                if (_JobAccountingServices == null)
                {
                    if (DiscoveryInfo != null && !String.IsNullOrEmpty(DiscoveryInfo.IPAddress))
                        _JobAccountingServices = new JobAccountingServices(DiscoveryInfo.IPAddress, mCommunicationSystem);
                }

                return _JobAccountingServices;
            }
            set
            {
                _JobAccountingServices = value;
            }
        }
        /// <summary>
        /// Holds the JobAccountingServices Object
        /// </summary>
        private JobAccountingServices _JobAccountingServices;

        /// <summary>Get Printer Job Accounting Service Object.  </summary>
        [System.Xml.Serialization.XmlIgnore]
        public PrinterJobAccountingServices PrinterJobAccountingServices
        {
            get
            {
                if (_PrinterJobAccountingServices == null)
                {
                    if (DiscoveryInfo != null && !String.IsNullOrEmpty(DiscoveryInfo.IPAddress))
                        _PrinterJobAccountingServices = new PrinterJobAccountingServices(DiscoveryInfo.IPAddress, mCommunicationSystem);
                }

                return _PrinterJobAccountingServices;
            }
            set
            {
                _PrinterJobAccountingServices = value;
            }
        }
        /// <summary>  Holds the Printer Job Accounting Services Object
        /// </summary>
        private PrinterJobAccountingServices _PrinterJobAccountingServices;

        /// <summary>Get Disabled Services Object.  </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal DisabledServices DisableServices
        {
            get
            {
                if (_DisableServices == null)
                {
                    // Only the DisabledServices part of a new ConfigSetService is kept.
                    if (DiscoveryInfo != null && !String.IsNullOrEmpty(DiscoveryInfo.IPAddress))
                        _DisableServices = new ConfigSetService(DiscoveryInfo.IPAddress, mCommunicationSystem).DisabledServices;
                }

                return _DisableServices;
            }
            set
            {
                _DisableServices = value;
            }
        }
        /// <summary>
        /// Holds the DisableServices Object
        /// </summary>
        private DisabledServices _DisableServices;

        /// <summary>
        /// Fixed mask value of eight asterisks used in place of a password.
        /// </summary>
        public const string PwPlaceholder = "********";

        /// <summary>
        /// Determines if the devices is a printer
        /// </summary>
        public bool IsPrinter
        {
            // A positive ID and the value -1 both count as a printer; 0, which Copy assigns, and
            // any other negative value do not.
            get { return (_PrinterID > 0 || _PrinterID == -1); }
        }

        public virtual bool HasErrors()
        {
            // Walks every instance field of the runtime type, public or not, and recurses into any
            // field whose type derives from ConfigSetBase directly or through one intermediate
            // class. Deeper descendants are not visited. The first child reporting errors ends the
            // search with true.
            foreach (System.Reflection.FieldInfo f in this.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                // check if the base class are derived from this object...
                if (f.FieldType.BaseType == typeof(ConfigSetBase) || f.FieldType.BaseType.BaseType == typeof(ConfigSetBase))
                {
                    // make sure the object type is not this object type else we will get an infinity loop
                    if (f.FieldType != typeof(ConfigSet))
                        if (f.GetValue(this) != null)
                            if (((ConfigSetBase)f.GetValue(this)).HasErrors())
                                return true;
                }
            }
            // Only after no child reports errors does this set's own result decide; anything other
            // than Success counts as an error, including a fresh result that was never applied, if
            // its default is not Success.
            return _ConfigSetApplyResult.ConfigurationResult != ConfigurationResult.Success;
        }

        /// <summary>
        /// Get the printer records set 
        /// </summary>
        /// <returns>An IDataReader interface with the printer records</returns>
        public IDataReader GetPrinterRecordset()
        {
            // A new DeviceDB is built from the current DSN on every call; the returned reader is
            // left open for the caller to use.
            DeviceDB db = new DeviceDB(Common.getDSN());
            // The long PrinterID is narrowed to int; Convert.ToInt32 throws OverflowException when
            // it lies outside the int range.
            return db.getDeviceByPrinterID(Convert.ToInt32(this.PrinterID));
        }

        /// <summary>
        /// Save the object data.
        /// </summary>
        /// <remarks>
        /// This should be overload in the child class.  The import thing with this method
        /// is the idea of using the current value and applying changes to objects which
        /// support a PopulatedFlags and a HasChanged structure.  
        /// 
        /// The HasChanged will allow the code to skip update if there is no changes occur to
        /// the device.
        /// 
        /// The PopulatedFlags may not be populated if the value was not collected from device.
        /// Therefore, we then need to apply changes... these changes should come from the web
        /// or should be hard code.  In the event where the value was not populated, we should
        /// NOT apply any changes, which we would overwrite the current value on the device.
        /// </remarks>
        public virtual void Save()
        {
        }

        /// <summary>
        /// Copy this object to another object
        /// Set the printer ID to zero
        /// </summary>
        public virtual void Copy()
        {
            // An ID of 0 makes IsPrinter false, so the copy no longer resolves a maker and is
            // treated as a set not bound to a device.
            this._PrinterID = 0;

            // Replaced through the field, not the property, so no history is logged for the copy
            // and it starts with an empty result.
            _ConfigSetApplyResult = new ConfigSetResults();
        }

        /// <summary>
        /// Load the object data from the device.
        /// </summary>
        protected virtual void LoadFromDevice()
        {
        }
    }
}
