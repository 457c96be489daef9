// Written from its callers and from IGlobalSettings, which it implements: the class was not among
// the files. Every setting is a row of the globalsettings table (name, value), read and written
// through GlobalSettingsDB under the property's own name; values are cached until Refresh().
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib
{
    public class GlobalSettings : MarshalByRefObject, IGlobalSettings
    {
        private static GlobalSettings instance = null;
        private static readonly object syncRoot = new object();

        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly object valuesLock = new object();
        private string dsn = null;
        private string discoDsn = null;
        private LanguageDictionary langObject = null;
        private AsyncWorkerObject asyncWorker = null;

        /// <summary>
        /// The one instance most callers share.
        /// </summary>
        public static GlobalSettings getInstance()
        {
            if (instance == null)
            {
                lock (syncRoot)
                {
                    if (instance == null)
                        instance = new GlobalSettings();
                }
            }
            return instance;
        }

        /// <summary>The shared instance, as the web domain layer names it.</summary>
        public static GlobalSettings Instance
        {
            get { return getInstance(); }
        }

        public GlobalSettings()
        {
        }

        /// <summary>
        /// With refresh true the settings are read from the database at once rather than on first use.
        /// </summary>
        public GlobalSettings(bool refresh)
            : this()
        {
            if (refresh)
                Refresh();
        }

        public string Dsn
        {
            get
            {
                if (dsn == null)
                    dsn = Common.getDSN();
                return dsn;
            }
            set { dsn = value; }
        }

        public string DiscoDsn
        {
            get
            {
                if (discoDsn == null)
                    discoDsn = Common.getDiscoDsn();
                return discoDsn;
            }
            set { discoDsn = value; }
        }

        public LanguageDictionary LangObject
        {
            get
            {
                if (langObject == null)
                    langObject = LanguageDictionary.getInstance(this);
                return langObject;
            }
            set { langObject = value; }
        }

        public AsyncWorkerObject asyncWorkerObject
        {
            get
            {
                lock (syncRoot)
                {
                    if (asyncWorker == null)
                        asyncWorker = new AsyncWorkerObject();
                }
                return asyncWorker;
            }
        }

        public DeviceSupportUpdatesSettings DeviceSupportUpdatesSettings
        {
            get
            {
                string xml = getValue(DeviceSupportUpdatesSettings.Name);
                if (string.IsNullOrEmpty(xml))
                    return new DeviceSupportUpdatesSettings();
                XmlSerializer serializer = new XmlSerializer(typeof(DeviceSupportUpdatesSettings));
                using (StringReader reader = new StringReader(xml))
                    return (DeviceSupportUpdatesSettings)serializer.Deserialize(reader);
            }
            set
            {
                XmlSerializer serializer = new XmlSerializer(typeof(DeviceSupportUpdatesSettings));
                using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
                {
                    serializer.Serialize(writer, value);
                    setValue(DeviceSupportUpdatesSettings.Name, writer.ToString(), typeof(DeviceSupportUpdatesSettings));
                }
            }
        }

        public string getValue(string name)
        {
            return getValue(name, false);
        }

        public string getValue(string name, bool forceReadFromDB)
        {
            lock (valuesLock)
            {
                string value;
                if (!forceReadFromDB && values.TryGetValue(name, out value))
                    return value;
                object dbValue = new GlobalSettingsDB(Dsn).GetValueByName(name);
                value = (dbValue == null || dbValue == DBNull.Value) ? null : Convert.ToString(dbValue, CultureInfo.InvariantCulture);
                values[name] = value;
                return value;
            }
        }

        public bool valueExists(string name)
        {
            return getValue(name) != null;
        }

        public void setValue(string name, string value)
        {
            setValue(name, value, null);
        }

        public void setValue(string name, string value, Type type)
        {
            string previous = getValue(name);
            new GlobalSettingsDB(Dsn).UpdateValue(name, value, type);
            lock (valuesLock)
                values[name] = value;
            NotifyPropertyChanged(name, value, previous);
        }

        /// <summary>
        /// Raised after a setting is written, with its new and its previous value.
        /// </summary>
        public event EventHandler<SettingChangedEventArgs> SettingChanged;

        public void NotifyPropertyChanged(string propertyName, object currentValue, object previousValue)
        {
            EventHandler<SettingChangedEventArgs> handler = SettingChanged;
            if (handler != null)
                handler(this, new SettingChangedEventArgs(propertyName, currentValue, previousValue));
        }

        /// <summary>
        /// Forgets every cached value, so each is read again from the database.
        /// </summary>
        public void Refresh()
        {
            lock (valuesLock)
                values.Clear();
            langObject = null;
        }

        public void Ping()
        {
        }

        private bool getBool(string name)
        {
            string v = getValue(name);
            if (string.IsNullOrEmpty(v)) return false;
            bool parsed;
            if (bool.TryParse(v.Trim(), out parsed)) return parsed;
            int i;
            return int.TryParse(v.Trim(), out i) && i != 0;
        }

        private int getInt(string name)
        {
            int i;
            return int.TryParse(getValue(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : 0;
        }

        private long getLong(string name)
        {
            long l;
            return long.TryParse(getValue(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out l) ? l : 0;
        }

        private DateTime getDateTime(string name)
        {
            DateTime d;
            return DateTime.TryParse(getValue(name), CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
        }

        private Guid getGuid(string name)
        {
            Guid g;
            return Guid.TryParse(getValue(name), out g) ? g : Guid.Empty;
        }

        private T getEnum<T>(string name) where T : struct
        {
            T e;
            string v = getValue(name);
            return v != null && Enum.TryParse<T>(v, true, out e) ? e : default(T);
        }

        private SecureString getSecure(string name)
        {
            SecureString secure = new SecureString();
            foreach (char c in getValue(name) ?? string.Empty)
                secure.AppendChar(c);
            secure.MakeReadOnly();
            return secure;
        }


        public bool SearchFromAddprinterWizard
        {
            get { return getBool("SearchFromAddprinterWizard"); }
            set { setValue("SearchFromAddprinterWizard", value.ToString(), typeof(bool)); }
        }

        public bool SearchOnlyV1V2
        {
            get { return getBool("SearchOnlyV1V2"); }
            set { setValue("SearchOnlyV1V2", value.ToString(), typeof(bool)); }
        }

        public string gs_AuditLogRootDirectory
        {
            get { return getValue("gs_AuditLogRootDirectory"); }
            set { setValue("gs_AuditLogRootDirectory", value, typeof(string)); }
        }

        public int gs_AuditLogDaysToKeep
        {
            get { return getInt("gs_AuditLogDaysToKeep"); }
            set { setValue("gs_AuditLogDaysToKeep", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_StripDomainComponent
        {
            get { return getBool("gs_StripDomainComponent"); }
            set { setValue("gs_StripDomainComponent", value.ToString(), typeof(bool)); }
        }

        public int gs_DraDebugDaysToKeep
        {
            get { return getInt("gs_DraDebugDaysToKeep"); }
            set { setValue("gs_DraDebugDaysToKeep", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_SecurityEventDaysToKeep
        {
            get { return getInt("gs_SecurityEventDaysToKeep"); }
            set { setValue("gs_SecurityEventDaysToKeep", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool ADR
        {
            get { return getBool("ADR"); }
        }

        public int AMRChunkSize
        {
            get { return getInt("AMRChunkSize"); }
        }

        public bool CleanSN
        {
            get { return getBool("CleanSN"); }
        }

        public bool CWWPro
        {
            get { return getBool("CWWPro"); }
            set { setValue("CWWPro", value.ToString(), typeof(bool)); }
        }

        public bool DirectoryDisableDiscovery
        {
            get { return getBool("DirectoryDisableDiscovery"); }
        }

        public int DiscoverPort
        {
            get { return getInt("DiscoverPort"); }
            set { setValue("DiscoverPort", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_accountName
        {
            get { return getValue("gs_accountName"); }
            set { setValue("gs_accountName", value, typeof(string)); }
        }

        public int gs_ActiveDirectoryCustomerImport_ChunkSize
        {
            get { return getInt("gs_ActiveDirectoryCustomerImport_ChunkSize"); }
            set { setValue("gs_ActiveDirectoryCustomerImport_ChunkSize", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_ActiveDirectoryCustomerImport_SearchPageSize
        {
            get { return getInt("gs_ActiveDirectoryCustomerImport_SearchPageSize"); }
            set { setValue("gs_ActiveDirectoryCustomerImport_SearchPageSize", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_adminComment
        {
            get { return getValue("gs_adminComment"); }
            set { setValue("gs_adminComment", value, typeof(string)); }
        }

        public string gs_adminEmail
        {
            get { return getValue("gs_adminEmail"); }
            set { setValue("gs_adminEmail", value, typeof(string)); }
        }

        public string gs_adminLocation
        {
            get { return getValue("gs_adminLocation"); }
            set { setValue("gs_adminLocation", value, typeof(string)); }
        }

        public string gs_adminName
        {
            get { return getValue("gs_adminName"); }
            set { setValue("gs_adminName", value, typeof(string)); }
        }

        public string gs_adminPhone
        {
            get { return getValue("gs_adminPhone"); }
            set { setValue("gs_adminPhone", value, typeof(string)); }
        }

        public string gs_adminURL
        {
            get { return getValue("gs_adminURL"); }
            set { setValue("gs_adminURL", value, typeof(string)); }
        }

        public string gs_agentCopyCountRule
        {
            get { return getValue("gs_agentCopyCountRule"); }
            set { setValue("gs_agentCopyCountRule", value, typeof(string)); }
        }

        public string gs_agentEmailRecipients
        {
            get { return getValue("gs_agentEmailRecipients"); }
            set { setValue("gs_agentEmailRecipients", value, typeof(string)); }
        }

        public string gs_agentPageCountRule
        {
            get { return getValue("gs_agentPageCountRule"); }
            set { setValue("gs_agentPageCountRule", value, typeof(string)); }
        }

        public int gs_FirmwareUpgradeMaxThreads
        {
            get { return getInt("gs_FirmwareUpgradeMaxThreads"); }
            set { setValue("gs_FirmwareUpgradeMaxThreads", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_DevicePasswordHistoryCheckLimit
        {
            get { return getInt("gs_DevicePasswordHistoryCheckLimit"); }
            set { setValue("gs_DevicePasswordHistoryCheckLimit", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_DevicePasswordHistoryLimit
        {
            get { return getInt("gs_DevicePasswordHistoryLimit"); }
            set { setValue("gs_DevicePasswordHistoryLimit", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_AllowApplyOnlyConfigTasks
        {
            get { return getBool("gs_AllowApplyOnlyConfigTasks"); }
            set { setValue("gs_AllowApplyOnlyConfigTasks", value.ToString(), typeof(bool)); }
        }

        public int gs_PrinterCloneMaxThreads
        {
            get { return getInt("gs_PrinterCloneMaxThreads"); }
            set { setValue("gs_PrinterCloneMaxThreads", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_MaxNumberOfSpokesPerHub
        {
            get { return getInt("gs_MaxNumberOfSpokesPerHub"); }
            set { setValue("gs_MaxNumberOfSpokesPerHub", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        /// <summary>A value of the application's appSettings (null when the key is absent).</summary>
        public static string GetAppSettingsValue(string key)
        {
            return System.Configuration.ConfigurationManager.AppSettings[key];
        }

        public int gs_alertThresholdThreadTimeoutAD
        {
            get { return getInt("gs_alertThresholdThreadTimeoutAD"); }
            set { setValue("gs_alertThresholdThreadTimeoutAD", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_alertThresholdThreadTimeoutGroup
        {
            get { return getInt("gs_alertThresholdThreadTimeoutGroup"); }
            set { setValue("gs_alertThresholdThreadTimeoutGroup", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_alertThresholdThreadTimeoutServer
        {
            get { return getInt("gs_alertThresholdThreadTimeoutServer"); }
            set { setValue("gs_alertThresholdThreadTimeoutServer", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_alertThresholdThreadTimeoutXHDUpdate
        {
            get { return getInt("gs_alertThresholdThreadTimeoutXHDUpdate"); }
            set { setValue("gs_alertThresholdThreadTimeoutXHDUpdate", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_amRegistrationStatus
        {
            get { return getInt("gs_amRegistrationStatus"); }
            set { setValue("gs_amRegistrationStatus", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_amRejectionDetail
        {
            get { return getInt("gs_amRejectionDetail"); }
            set { setValue("gs_amRejectionDetail", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_amrPollRetries
        {
            get { return getInt("gs_amrPollRetries"); }
            set { setValue("gs_amrPollRetries", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_amrTimeout
        {
            get { return getInt("gs_amrTimeout"); }
            set { setValue("gs_amrTimeout", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_ApplicationDirectory
        {
            get { return getValue("gs_ApplicationDirectory"); }
            set { setValue("gs_ApplicationDirectory", value, typeof(string)); }
        }

        public string gs_assetMgrAddress
        {
            get { return getValue("gs_assetMgrAddress"); }
            set { setValue("gs_assetMgrAddress", value, typeof(string)); }
        }

        public string gs_assetMgrCity
        {
            get { return getValue("gs_assetMgrCity"); }
            set { setValue("gs_assetMgrCity", value, typeof(string)); }
        }

        public Guid gs_assetMgrCompanyGUID
        {
            get { return getGuid("gs_assetMgrCompanyGUID"); }
            set { setValue("gs_assetMgrCompanyGUID", value.ToString(), typeof(Guid)); }
        }

        public string gs_assetMgrCompanyName
        {
            get { return getValue("gs_assetMgrCompanyName"); }
            set { setValue("gs_assetMgrCompanyName", value, typeof(string)); }
        }

        public string gs_assetMgrCompanyWebsite
        {
            get { return getValue("gs_assetMgrCompanyWebsite"); }
            set { setValue("gs_assetMgrCompanyWebsite", value, typeof(string)); }
        }

        public string gs_MdtDefaultEndPoint
        {
            get { return getValue("gs_MdtDefaultEndPoint"); }
            set { setValue("gs_MdtDefaultEndPoint", value, typeof(string)); }
        }

        public int gs_assetMgrComputersExported
        {
            get { return getInt("gs_assetMgrComputersExported"); }
            set { setValue("gs_assetMgrComputersExported", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_assetMgrComputersToExport
        {
            get { return getInt("gs_assetMgrComputersToExport"); }
            set { setValue("gs_assetMgrComputersToExport", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_assetMgrContactName
        {
            get { return getValue("gs_assetMgrContactName"); }
            set { setValue("gs_assetMgrContactName", value, typeof(string)); }
        }

        public string gs_assetMgrCountry
        {
            get { return getValue("gs_assetMgrCountry"); }
            set { setValue("gs_assetMgrCountry", value, typeof(string)); }
        }

        public DateTime gs_assetMgrCurrentDateUnmanged
        {
            get { return getDateTime("gs_assetMgrCurrentDateUnmanged"); }
            set { setValue("gs_assetMgrCurrentDateUnmanged", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public bool gs_assetMgrDeleteNonNet
        {
            get { return getBool("gs_assetMgrDeleteNonNet"); }
            set { setValue("gs_assetMgrDeleteNonNet", value.ToString(), typeof(bool)); }
        }

        public string gs_assetMgrEmailAddress
        {
            get { return getValue("gs_assetMgrEmailAddress"); }
            set { setValue("gs_assetMgrEmailAddress", value, typeof(string)); }
        }

        public DateTime gs_assetMgrEndDate
        {
            get { return getDateTime("gs_assetMgrEndDate"); }
            set { setValue("gs_assetMgrEndDate", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_assetMgrEndDateUnmanged
        {
            get { return getDateTime("gs_assetMgrEndDateUnmanged"); }
            set { setValue("gs_assetMgrEndDateUnmanged", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public bool gs_assetMgrEventExportEnabled
        {
            get { return getBool("gs_assetMgrEventExportEnabled"); }
            set { setValue("gs_assetMgrEventExportEnabled", value.ToString(), typeof(bool)); }
        }

        public DateTime gs_assetMgrEventExportLastDate
        {
            get { return getDateTime("gs_assetMgrEventExportLastDate"); }
            set { setValue("gs_assetMgrEventExportLastDate", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public int gs_assetMgrEventExportLastStatus
        {
            get { return getInt("gs_assetMgrEventExportLastStatus"); }
            set { setValue("gs_assetMgrEventExportLastStatus", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_assetMgrExportAlertAndStatusManaged
        {
            get { return getBool("gs_assetMgrExportAlertAndStatusManaged"); }
            set { setValue("gs_assetMgrExportAlertAndStatusManaged", value.ToString(), typeof(bool)); }
        }

        public bool gs_assetMgrExportAlertAndStatusUnmanaged
        {
            get { return getBool("gs_assetMgrExportAlertAndStatusUnmanaged"); }
            set { setValue("gs_assetMgrExportAlertAndStatusUnmanaged", value.ToString(), typeof(bool)); }
        }

        public int gs_assetMgrRetryInterval
        {
            get { return getInt("gs_assetMgrRetryInterval"); }
        }

        public bool gs_assetMgrExportComputers
        {
            get { return getBool("gs_assetMgrExportComputers"); }
            set { setValue("gs_assetMgrExportComputers", value.ToString(), typeof(bool)); }
        }

        public bool gs_assetMgrExporting
        {
            get { return getBool("gs_assetMgrExporting"); }
            set { setValue("gs_assetMgrExporting", value.ToString(), typeof(bool)); }
        }

        public bool gs_assetMgrExportJobTracking
        {
            get { return getBool("gs_assetMgrExportJobTracking"); }
            set { setValue("gs_assetMgrExportJobTracking", value.ToString(), typeof(bool)); }
        }

        public bool gs_assetMgrExportPowerUsage
        {
            get { return getBool("gs_assetMgrExportPowerUsage"); }
            set { setValue("gs_assetMgrExportPowerUsage", value.ToString(), typeof(bool)); }
        }

        public string gs_assetMgrFax
        {
            get { return getValue("gs_assetMgrFax"); }
            set { setValue("gs_assetMgrFax", value, typeof(string)); }
        }

        public string gs_assetMgrJobColumns
        {
            get { return getValue("gs_assetMgrJobColumns"); }
            set { setValue("gs_assetMgrJobColumns", value, typeof(string)); }
        }

        public string gs_assetMgrJobColumns2
        {
            get { return getValue("gs_assetMgrJobColumns2"); }
            set { setValue("gs_assetMgrJobColumns2", value, typeof(string)); }
        }

        public int gs_assetMgrJobsExported
        {
            get { return getInt("gs_assetMgrJobsExported"); }
            set { setValue("gs_assetMgrJobsExported", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_assetMgrJobsToExport
        {
            get { return getInt("gs_assetMgrJobsToExport"); }
            set { setValue("gs_assetMgrJobsToExport", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_assetMgrNotFoundSerials
        {
            get { return getValue("gs_assetMgrNotFoundSerials"); }
            set { setValue("gs_assetMgrNotFoundSerials", value, typeof(string)); }
        }

        public string gs_assetMgrPhone
        {
            get { return getValue("gs_assetMgrPhone"); }
            set { setValue("gs_assetMgrPhone", value, typeof(string)); }
        }

        public int gs_assetMgrPrintersExported
        {
            get { return getInt("gs_assetMgrPrintersExported"); }
            set { setValue("gs_assetMgrPrintersExported", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_assetMgrPrintersToExport
        {
            get { return getInt("gs_assetMgrPrintersToExport"); }
            set { setValue("gs_assetMgrPrintersToExport", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_assetMgrPushEnabled
        {
            get { return getBool("gs_assetMgrPushEnabled"); }
            set { setValue("gs_assetMgrPushEnabled", value.ToString(), typeof(bool)); }
        }

        public bool gs_assetMgrReceivingCommands
        {
            get { return getBool("gs_assetMgrReceivingCommands"); }
            set { setValue("gs_assetMgrReceivingCommands", value.ToString(), typeof(bool)); }
        }

        public bool gs_assetMgrRegisterServicesNeeded
        {
            get { return getBool("gs_assetMgrRegisterServicesNeeded"); }
            set { setValue("gs_assetMgrRegisterServicesNeeded", value.ToString(), typeof(bool)); }
        }

        public bool gs_assetMgrRemoteCmdEmailCheck
        {
            get { return getBool("gs_assetMgrRemoteCmdEmailCheck"); }
            set { setValue("gs_assetMgrRemoteCmdEmailCheck", value.ToString(), typeof(bool)); }
        }

        public bool gs_assetMgrRemoteCmdEnableInstantaneous
        {
            get { return getBool("gs_assetMgrRemoteCmdEnableInstantaneous"); }
            set { setValue("gs_assetMgrRemoteCmdEnableInstantaneous", value.ToString(), typeof(bool)); }
        }

        public DateTime gs_assetMgrRemoteCmdLastCheckDate
        {
            get { return getDateTime("gs_assetMgrRemoteCmdLastCheckDate"); }
            set { setValue("gs_assetMgrRemoteCmdLastCheckDate", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_assetMgrRemoteCmdLastCmdDate
        {
            get { return getDateTime("gs_assetMgrRemoteCmdLastCmdDate"); }
            set { setValue("gs_assetMgrRemoteCmdLastCmdDate", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public int gs_assetMgrRemoteCmdLastStatus
        {
            get { return getInt("gs_assetMgrRemoteCmdLastStatus"); }
            set { setValue("gs_assetMgrRemoteCmdLastStatus", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_assetMgrReportingStatus
        {
            get { return getBool("gs_assetMgrReportingStatus"); }
            set { setValue("gs_assetMgrReportingStatus", value.ToString(), typeof(bool)); }
        }

        public DateTime gs_assetMgrStartDate
        {
            get { return getDateTime("gs_assetMgrStartDate"); }
            set { setValue("gs_assetMgrStartDate", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_assetMgrStartDateCurrent
        {
            get { return getDateTime("gs_assetMgrStartDateCurrent"); }
            set { setValue("gs_assetMgrStartDateCurrent", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_assetMgrStartDateUnmanged
        {
            get { return getDateTime("gs_assetMgrStartDateUnmanged"); }
            set { setValue("gs_assetMgrStartDateUnmanged", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public string gs_assetMgrState
        {
            get { return getValue("gs_assetMgrState"); }
            set { setValue("gs_assetMgrState", value, typeof(string)); }
        }

        public int gs_assetMgrStatus
        {
            get { return getInt("gs_assetMgrStatus"); }
            set { setValue("gs_assetMgrStatus", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public DateTime gs_assetMgrStatusRptLastReceived
        {
            get { return getDateTime("gs_assetMgrStatusRptLastReceived"); }
            set { setValue("gs_assetMgrStatusRptLastReceived", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_assetMgrStatusRptLastSent
        {
            get { return getDateTime("gs_assetMgrStatusRptLastSent"); }
            set { setValue("gs_assetMgrStatusRptLastSent", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public int gs_assetMgrStatusRptLastStatus
        {
            get { return getInt("gs_assetMgrStatusRptLastStatus"); }
            set { setValue("gs_assetMgrStatusRptLastStatus", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_assetMgrStatusUnmanged
        {
            get { return getInt("gs_assetMgrStatusUnmanged"); }
            set { setValue("gs_assetMgrStatusUnmanged", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_assetMgrURL
        {
            get { return getValue("gs_assetMgrURL"); }
            set { setValue("gs_assetMgrURL", value, typeof(string)); }
        }

        public string gs_defaultOfferring
        {
            get { return getValue("gs_defaultOfferring"); }
            set { setValue("gs_defaultOfferring", value, typeof(string)); }
        }

        public bool gs_assetMgrWebService
        {
            get { return getBool("gs_assetMgrWebService"); }
            set { setValue("gs_assetMgrWebService", value.ToString(), typeof(bool)); }
        }

        public string gs_assetMgrZipCode
        {
            get { return getValue("gs_assetMgrZipCode"); }
            set { setValue("gs_assetMgrZipCode", value, typeof(string)); }
        }

        public int gs_attachmentOption
        {
            get { return getInt("gs_attachmentOption"); }
            set { setValue("gs_attachmentOption", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_attachmentSize
        {
            get { return getInt("gs_attachmentSize"); }
            set { setValue("gs_attachmentSize", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public DateTime gs_autoDLEndDate
        {
            get { return getDateTime("gs_autoDLEndDate"); }
            set { setValue("gs_autoDLEndDate", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_autoDLStartDate
        {
            get { return getDateTime("gs_autoDLStartDate"); }
            set { setValue("gs_autoDLStartDate", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public int gs_autoDLStatus
        {
            get { return getInt("gs_autoDLStatus"); }
            set { setValue("gs_autoDLStatus", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_automaticMeteringMode
        {
            get { return getInt("gs_automaticMeteringMode"); }
            set { setValue("gs_automaticMeteringMode", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_automaticRegistration
        {
            get { return getBool("gs_automaticRegistration"); }
            set { setValue("gs_automaticRegistration", value.ToString(), typeof(bool)); }
        }

        public bool gs_autoStartUI
        {
            get { return getBool("gs_autoStartUI"); }
            set { setValue("gs_autoStartUI", value.ToString(), typeof(bool)); }
        }

        public string gs_AutoUpdateAccount
        {
            get { return getValue("gs_AutoUpdateAccount"); }
            set { setValue("gs_AutoUpdateAccount", value, typeof(string)); }
        }

        public string gs_AutoUpdateServerUrl
        {
            get { return getValue("gs_AutoUpdateServerUrl"); }
            set { setValue("gs_AutoUpdateServerUrl", value, typeof(string)); }
        }

        public DateTime gs_BillingSvrLastComm
        {
            get { return getDateTime("gs_BillingSvrLastComm"); }
            set { setValue("gs_BillingSvrLastComm", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_BillingSvrLastCommAttempt
        {
            get { return getDateTime("gs_BillingSvrLastCommAttempt"); }
            set { setValue("gs_BillingSvrLastCommAttempt", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public int gs_BillingSvrLastCommAttemptStatus
        {
            get { return getInt("gs_BillingSvrLastCommAttemptStatus"); }
            set { setValue("gs_BillingSvrLastCommAttemptStatus", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_BillingSvrRegStatus
        {
            get { return getInt("gs_BillingSvrRegStatus"); }
            set { setValue("gs_BillingSvrRegStatus", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_ChargeBackCode
        {
            get { return getValue("gs_ChargeBackCode"); }
            set { setValue("gs_ChargeBackCode", value, typeof(string)); }
        }

        public int gs_ChargebackCodeCacheInterval
        {
            get { return getInt("gs_ChargebackCodeCacheInterval"); }
            set { setValue("gs_ChargebackCodeCacheInterval", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_ChargeBackLabel
        {
            get { return getValue("gs_ChargeBackLabel"); }
            set { setValue("gs_ChargeBackLabel", value, typeof(string)); }
        }

        public bool gs_clearAllPrinters
        {
            get { return getBool("gs_clearAllPrinters"); }
            set { setValue("gs_clearAllPrinters", value.ToString(), typeof(bool)); }
        }

        public int gs_clearInterval
        {
            get { return getInt("gs_clearInterval"); }
            set { setValue("gs_clearInterval", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_clearIntervalNum
        {
            get { return getInt("gs_clearIntervalNum"); }
            set { setValue("gs_clearIntervalNum", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_clearSelection
        {
            get { return getInt("gs_clearSelection"); }
            set { setValue("gs_clearSelection", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_clearSpecifiedPrinters
        {
            get { return getBool("gs_clearSpecifiedPrinters"); }
            set { setValue("gs_clearSpecifiedPrinters", value.ToString(), typeof(bool)); }
        }

        public bool gs_CompanyLogo
        {
            get { return getBool("gs_CompanyLogo"); }
            set { setValue("gs_CompanyLogo", value.ToString(), typeof(bool)); }
        }

        public string gs_companyName
        {
            get { return getValue("gs_companyName"); }
            set { setValue("gs_companyName", value, typeof(string)); }
        }

        public int gs_configSetDeviceLimit
        {
            get { return getInt("gs_configSetDeviceLimit"); }
            set { setValue("gs_configSetDeviceLimit", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_CurrencySymbol
        {
            get { return getValue("gs_CurrencySymbol"); }
            set { setValue("gs_CurrencySymbol", value, typeof(string)); }
        }

        public string gs_CustomerAccount
        {
            get { return getValue("gs_CustomerAccount"); }
            set { setValue("gs_CustomerAccount", value, typeof(string)); }
        }

        public bool gs_CustomerImportToXsm_IncludeDisabled
        {
            get { return getBool("gs_CustomerImportToXsm_IncludeDisabled"); }
            set { setValue("gs_CustomerImportToXsm_IncludeDisabled", value.ToString(), typeof(bool)); }
        }

        public bool gs_CustomerViewDisplayTroubleshootPrinters
        {
            get { return getBool("gs_CustomerViewDisplayTroubleshootPrinters"); }
            set { setValue("gs_CustomerViewDisplayTroubleshootPrinters", value.ToString(), typeof(bool)); }
        }

        public bool gs_CustomerViewDisplayUnmanaged
        {
            get { return getBool("gs_CustomerViewDisplayUnmanaged"); }
            set { setValue("gs_CustomerViewDisplayUnmanaged", value.ToString(), typeof(bool)); }
        }

        public bool gs_CustomerViewDisplayUpgradePrinters
        {
            get { return getBool("gs_CustomerViewDisplayUpgradePrinters"); }
            set { setValue("gs_CustomerViewDisplayUpgradePrinters", value.ToString(), typeof(bool)); }
        }

        public bool gs_customMeteringAssemblyEnabled
        {
            get { return getBool("gs_customMeteringAssemblyEnabled"); }
            set { setValue("gs_customMeteringAssemblyEnabled", value.ToString(), typeof(bool)); }
        }

        public string gs_customMeteringAssemblyName
        {
            get { return getValue("gs_customMeteringAssemblyName"); }
            set { setValue("gs_customMeteringAssemblyName", value, typeof(string)); }
        }

        public bool gs_deviceBasedAccountingEnabled
        {
            get { return getBool("gs_deviceBasedAccountingEnabled"); }
            set { setValue("gs_deviceBasedAccountingEnabled", value.ToString(), typeof(bool)); }
        }

        public int gs_DevicePropertyHistoryMaxChanges
        {
            get { return getInt("gs_DevicePropertyHistoryMaxChanges"); }
            set { setValue("gs_DevicePropertyHistoryMaxChanges", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_DiscoverObrefenOnly
        {
            get { return getInt("gs_DiscoverObrefenOnly"); }
            set { setValue("gs_DiscoverObrefenOnly", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_DiscoveryCancellationMode
        {
            get { return getInt("gs_DiscoveryCancellationMode"); }
            set { setValue("gs_DiscoveryCancellationMode", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_discoveryVersion
        {
            get { return getValue("gs_discoveryVersion"); }
            set { setValue("gs_discoveryVersion", value, typeof(string)); }
        }

        public int gs_displayDeviceCacheMinutes
        {
            get { return getInt("gs_displayDeviceCacheMinutes"); }
            set { setValue("gs_displayDeviceCacheMinutes", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_DocumentTypeCacheDefaultReadsRefresh
        {
            get { return getInt("gs_DocumentTypeCacheDefaultReadsRefresh"); }
            set { setValue("gs_DocumentTypeCacheDefaultReadsRefresh", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_EIPApplicationHost
        {
            get { return getValue("gs_EIPApplicationHost"); }
            set { setValue("gs_EIPApplicationHost", value, typeof(string)); }
        }

        public bool gs_EIPEnabled
        {
            get { return getBool("gs_EIPEnabled"); }
            set { setValue("gs_EIPEnabled", value.ToString(), typeof(bool)); }
        }

        public int gs_EIPPort
        {
            get { return getInt("gs_EIPPort"); }
            set { setValue("gs_EIPPort", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_EIPRunProxy
        {
            get { return getBool("gs_EIPRunProxy"); }
            set { setValue("gs_EIPRunProxy", value.ToString(), typeof(bool)); }
        }

        public string gs_EmailAlertLangID
        {
            get { return getValue("gs_EmailAlertLangID"); }
            set { setValue("gs_EmailAlertLangID", value, typeof(string)); }
        }

        public bool gs_emailAlertsEnabled
        {
            get { return getBool("gs_emailAlertsEnabled"); }
        }

        public long gs_errorMask
        {
            get { return getLong("gs_errorMask"); }
            set { setValue("gs_errorMask", value.ToString(CultureInfo.InvariantCulture), typeof(long)); }
        }

        public bool gs_ExportPrinters
        {
            get { return getBool("gs_ExportPrinters"); }
            set { setValue("gs_ExportPrinters", value.ToString(), typeof(bool)); }
        }

        public int gs_featuresEnabled
        {
            get { return getInt("gs_featuresEnabled"); }
            set { setValue("gs_featuresEnabled", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_FirmwareUpgradeHttpTimeout
        {
            get { return getInt("gs_FirmwareUpgradeHttpTimeout"); }
            set { setValue("gs_FirmwareUpgradeHttpTimeout", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_ForceExportSiteSettings
        {
            get { return getBool("gs_ForceExportSiteSettings"); }
            set { setValue("gs_ForceExportSiteSettings", value.ToString(), typeof(bool)); }
        }

        public bool gs_ForceStatusPoll
        {
            get { return getBool("gs_ForceStatusPoll"); }
            set { setValue("gs_ForceStatusPoll", value.ToString(), typeof(bool)); }
        }

        public bool gs_freshInstall
        {
            get { return getBool("gs_freshInstall"); }
            set { setValue("gs_freshInstall", value.ToString(), typeof(bool)); }
        }

        public string gs_helpDeskAdministratorName
        {
            get { return getValue("gs_helpDeskAdministratorName"); }
            set { setValue("gs_helpDeskAdministratorName", value, typeof(string)); }
        }

        public Guid gs_helpDeskCompanyGUID
        {
            get { return getGuid("gs_helpDeskCompanyGUID"); }
            set { setValue("gs_helpDeskCompanyGUID", value.ToString(), typeof(Guid)); }
        }

        public int gs_helpDeskCompanyID
        {
            get { return getInt("gs_helpDeskCompanyID"); }
            set { setValue("gs_helpDeskCompanyID", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_helpDeskCompanyName
        {
            get { return getValue("gs_helpDeskCompanyName"); }
            set { setValue("gs_helpDeskCompanyName", value, typeof(string)); }
        }

        public int gs_helpDeskCustomerID
        {
            get { return getInt("gs_helpDeskCustomerID"); }
            set { setValue("gs_helpDeskCustomerID", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_helpDeskCustomerName
        {
            get { return getValue("gs_helpDeskCustomerName"); }
            set { setValue("gs_helpDeskCustomerName", value, typeof(string)); }
        }

        public bool gs_helpDeskEnabled
        {
            get { return getBool("gs_helpDeskEnabled"); }
            set { setValue("gs_helpDeskEnabled", value.ToString(), typeof(bool)); }
        }

        public DateTime gs_helpDeskLastCommDate
        {
            get { return getDateTime("gs_helpDeskLastCommDate"); }
            set { setValue("gs_helpDeskLastCommDate", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public int gs_helpDeskLastCommStatus
        {
            get { return getInt("gs_helpDeskLastCommStatus"); }
            set { setValue("gs_helpDeskLastCommStatus", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public DateTime gs_helpDeskLastErrorDate
        {
            get { return getDateTime("gs_helpDeskLastErrorDate"); }
            set { setValue("gs_helpDeskLastErrorDate", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public string gs_helpDeskLastErrorDetails
        {
            get { return getValue("gs_helpDeskLastErrorDetails"); }
            set { setValue("gs_helpDeskLastErrorDetails", value, typeof(string)); }
        }

        public int gs_helpDeskLastErrorStatus
        {
            get { return getInt("gs_helpDeskLastErrorStatus"); }
            set { setValue("gs_helpDeskLastErrorStatus", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_helpDeskRegistrationStatus
        {
            get { return getInt("gs_helpDeskRegistrationStatus"); }
            set { setValue("gs_helpDeskRegistrationStatus", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_helpDeskSiteName
        {
            get { return getValue("gs_helpDeskSiteName"); }
            set { setValue("gs_helpDeskSiteName", value, typeof(string)); }
        }

        public string gs_helpDeskURL
        {
            get { return getValue("gs_helpDeskURL"); }
            set { setValue("gs_helpDeskURL", value, typeof(string)); }
        }

        public string gs_helpURL
        {
            get { return getValue("gs_helpURL"); }
        }

        public int gs_historyClear
        {
            get { return getInt("gs_historyClear"); }
            set { setValue("gs_historyClear", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public DateTime gs_historyClearBefore
        {
            get { return getDateTime("gs_historyClearBefore"); }
            set { setValue("gs_historyClearBefore", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public int gs_historyRetain
        {
            get { return getInt("gs_historyRetain"); }
            set { setValue("gs_historyRetain", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_historyRetainInterval
        {
            get { return getInt("gs_historyRetainInterval"); }
            set { setValue("gs_historyRetainInterval", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_historyRetainIntervalType
        {
            get { return getInt("gs_historyRetainIntervalType"); }
            set { setValue("gs_historyRetainIntervalType", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_historySettings
        {
            get { return getInt("gs_historySettings"); }
            set { setValue("gs_historySettings", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_i_acceptsRegistrationInput
        {
            get { return getBool("gs_i_acceptsRegistrationInput"); }
            set { setValue("gs_i_acceptsRegistrationInput", value.ToString(), typeof(bool)); }
        }

        public string gs_i_acronym
        {
            get { return getValue("gs_i_acronym"); }
            set { setValue("gs_i_acronym", value, typeof(string)); }
        }

        public bool gs_i_allowExtendedPrinterSync
        {
            get { return getBool("gs_i_allowExtendedPrinterSync"); }
            set { setValue("gs_i_allowExtendedPrinterSync", value.ToString(), typeof(bool)); }
        }

        public bool gs_i_allowRegistrationUrlChange
        {
            get { return getBool("gs_i_allowRegistrationUrlChange"); }
            set { setValue("gs_i_allowRegistrationUrlChange", value.ToString(), typeof(bool)); }
        }

        public string gs_i_appIcon
        {
            get { return getValue("gs_i_appIcon"); }
            set { setValue("gs_i_appIcon", value, typeof(string)); }
        }

        public bool gs_i_checkOutOfScopeBeforeExport
        {
            get { return getBool("gs_i_checkOutOfScopeBeforeExport"); }
            set { setValue("gs_i_checkOutOfScopeBeforeExport", value.ToString(), typeof(bool)); }
        }

        public string gs_i_customDataSend
        {
            get { return getValue("gs_i_customDataSend"); }
            set { setValue("gs_i_customDataSend", value, typeof(string)); }
        }

        public bool gs_i_enforceMaxPrinters
        {
            get { return getBool("gs_i_enforceMaxPrinters"); }
            set { setValue("gs_i_enforceMaxPrinters", value.ToString(), typeof(bool)); }
        }

        public bool gs_i_enforceXsmRegistrationTypeCheck
        {
            get { return getBool("gs_i_enforceXsmRegistrationTypeCheck"); }
            set { setValue("gs_i_enforceXsmRegistrationTypeCheck", value.ToString(), typeof(bool)); }
        }

        public bool gs_i_hasCorporationSecurityMode
        {
            get { return getBool("gs_i_hasCorporationSecurityMode"); }
            set { setValue("gs_i_hasCorporationSecurityMode", value.ToString(), typeof(bool)); }
        }

        public bool gs_i_hasEIPIntegration
        {
            get { return getBool("gs_i_hasEIPIntegration"); }
            set { setValue("gs_i_hasEIPIntegration", value.ToString(), typeof(bool)); }
        }

        public bool gs_i_hasManufacturerApplicability
        {
            get { return getBool("gs_i_hasManufacturerApplicability"); }
            set { setValue("gs_i_hasManufacturerApplicability", value.ToString(), typeof(bool)); }
        }

        public bool gs_i_hasPartnerInfo
        {
            get { return getBool("gs_i_hasPartnerInfo"); }
            set { setValue("gs_i_hasPartnerInfo", value.ToString(), typeof(bool)); }
        }

        public bool gs_i_hasStandaloneMode
        {
            get { return getBool("gs_i_hasStandaloneMode"); }
            set { setValue("gs_i_hasStandaloneMode", value.ToString(), typeof(bool)); }
        }

        public bool gs_i_hasXPAIntegration
        {
            get { return getBool("gs_i_hasXPAIntegration"); }
            set { setValue("gs_i_hasXPAIntegration", value.ToString(), typeof(bool)); }
        }

        public string gs_i_horizontalBanner
        {
            get { return getValue("gs_i_horizontalBanner"); }
            set { setValue("gs_i_horizontalBanner", value, typeof(string)); }
        }

        public string gs_i_logoLarge
        {
            get { return getValue("gs_i_logoLarge"); }
            set { setValue("gs_i_logoLarge", value, typeof(string)); }
        }

        public string gs_i_logoSmall
        {
            get { return getValue("gs_i_logoSmall"); }
            set { setValue("gs_i_logoSmall", value, typeof(string)); }
        }

        public string gs_i_logoWizardFooter
        {
            get { return getValue("gs_i_logoWizardFooter"); }
            set { setValue("gs_i_logoWizardFooter", value, typeof(string)); }
        }

        public int gs_i_maxPrinterToProcess
        {
            get { return getInt("gs_i_maxPrinterToProcess"); }
            set { setValue("gs_i_maxPrinterToProcess", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_i_name
        {
            get { return getValue("gs_i_name"); }
            set { setValue("gs_i_name", value, typeof(string)); }
        }

        public bool gs_i_poweredByObrefen
        {
            get { return getBool("gs_i_poweredByObrefen"); }
            set { setValue("gs_i_poweredByObrefen", value.ToString(), typeof(bool)); }
        }

        public string gs_i_productCode
        {
            get { return getValue("gs_i_productCode"); }
            set { setValue("gs_i_productCode", value, typeof(string)); }
        }

        public string gs_i_roadMapStrings
        {
            get { return getValue("gs_i_roadMapStrings"); }
            set { setValue("gs_i_roadMapStrings", value, typeof(string)); }
        }

        public string gs_i_shellFooterImage
        {
            get { return getValue("gs_i_shellFooterImage"); }
            set { setValue("gs_i_shellFooterImage", value, typeof(string)); }
        }

        public string gs_i_supportedLanguages
        {
            get { return getValue("gs_i_supportedLanguages"); }
            set { setValue("gs_i_supportedLanguages", value, typeof(string)); }
        }

        public bool gs_i_supportsSuppliesActivation
        {
            get { return getBool("gs_i_supportsSuppliesActivation"); }
            set { setValue("gs_i_supportsSuppliesActivation", value.ToString(), typeof(bool)); }
        }

        public string gs_i_supportTextLabel
        {
            get { return getValue("gs_i_supportTextLabel"); }
            set { setValue("gs_i_supportTextLabel", value, typeof(string)); }
        }

        public string gs_i_supportURL
        {
            get { return getValue("gs_i_supportURL"); }
            set { setValue("gs_i_supportURL", value, typeof(string)); }
        }

        public string gs_i_systemTrayIcon
        {
            get { return getValue("gs_i_systemTrayIcon"); }
            set { setValue("gs_i_systemTrayIcon", value, typeof(string)); }
        }

        public string gs_i_upgradeCode
        {
            get { return getValue("gs_i_upgradeCode"); }
            set { setValue("gs_i_upgradeCode", value, typeof(string)); }
        }

        public bool gs_i_userFedAccountKey
        {
            get { return getBool("gs_i_userFedAccountKey"); }
            set { setValue("gs_i_userFedAccountKey", value.ToString(), typeof(bool)); }
        }

        public bool gs_i_usesAccountDetails
        {
            get { return getBool("gs_i_usesAccountDetails"); }
            set { setValue("gs_i_usesAccountDetails", value.ToString(), typeof(bool)); }
        }

        public bool gs_i_usesChargebackCode
        {
            get { return getBool("gs_i_usesChargebackCode"); }
            set { setValue("gs_i_usesChargebackCode", value.ToString(), typeof(bool)); }
        }

        public bool gs_i_usesDynamicChargebackCode
        {
            get { return getBool("gs_i_usesDynamicChargebackCode"); }
            set { setValue("gs_i_usesDynamicChargebackCode", value.ToString(), typeof(bool)); }
        }

        public string gs_i_versionNumber
        {
            get { return getValue("gs_i_versionNumber"); }
            set { setValue("gs_i_versionNumber", value, typeof(string)); }
        }

        public string gs_i_verticalBanner
        {
            get { return getValue("gs_i_verticalBanner"); }
            set { setValue("gs_i_verticalBanner", value, typeof(string)); }
        }

        public string gs_i_wizardWelcomeBanner
        {
            get { return getValue("gs_i_wizardWelcomeBanner"); }
            set { setValue("gs_i_wizardWelcomeBanner", value, typeof(string)); }
        }

        public string gs_i_wizPages
        {
            get { return getValue("gs_i_wizPages"); }
            set { setValue("gs_i_wizPages", value, typeof(string)); }
        }

        public string gs_i_XPAName
        {
            get { return getValue("gs_i_XPAName"); }
            set { setValue("gs_i_XPAName", value, typeof(string)); }
        }

        public bool gs_ImportCheckEipEnabled
        {
            get { return getBool("gs_ImportCheckEipEnabled"); }
            set { setValue("gs_ImportCheckEipEnabled", value.ToString(), typeof(bool)); }
        }

        public bool gs_ImportJobsCharacterSetUnicode
        {
            get { return getBool("gs_ImportJobsCharacterSetUnicode"); }
            set { setValue("gs_ImportJobsCharacterSetUnicode", value.ToString(), typeof(bool)); }
        }

        public bool gs_ImportOneDeviceDBASetupEnabled
        {
            get { return getBool("gs_ImportOneDeviceDBASetupEnabled"); }
            set { setValue("gs_ImportOneDeviceDBASetupEnabled", value.ToString(), typeof(bool)); }
        }

        public bool gs_ImportRunConfigSetOnNewDevicesEnabled
        {
            get { return getBool("gs_ImportRunConfigSetOnNewDevicesEnabled"); }
            set { setValue("gs_ImportRunConfigSetOnNewDevicesEnabled", value.ToString(), typeof(bool)); }
        }

        public string gs_infrastructureAnalysisDataSource
        {
            get { return getValue("gs_infrastructureAnalysisDataSource"); }
            set { setValue("gs_infrastructureAnalysisDataSource", value, typeof(string)); }
        }

        public int gs_infrastructureAnalysisMinimumAffinity
        {
            get { return getInt("gs_infrastructureAnalysisMinimumAffinity"); }
            set { setValue("gs_infrastructureAnalysisMinimumAffinity", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_infrastructureAnalysisTimeframeAmount
        {
            get { return getInt("gs_infrastructureAnalysisTimeframeAmount"); }
            set { setValue("gs_infrastructureAnalysisTimeframeAmount", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_infrastructureAnalysisTimeframeUnit
        {
            get { return getInt("gs_infrastructureAnalysisTimeframeUnit"); }
            set { setValue("gs_infrastructureAnalysisTimeframeUnit", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_infrastructureDiscoveryDiscovered
        {
            get { return getInt("gs_infrastructureDiscoveryDiscovered"); }
            set { setValue("gs_infrastructureDiscoveryDiscovered", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public DateTime gs_infrastructureDiscoveryEndDate
        {
            get { return getDateTime("gs_infrastructureDiscoveryEndDate"); }
            set { setValue("gs_infrastructureDiscoveryEndDate", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_infrastructureDiscoveryStartDate
        {
            get { return getDateTime("gs_infrastructureDiscoveryStartDate"); }
            set { setValue("gs_infrastructureDiscoveryStartDate", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public int gs_infrastructureDiscoveryStatus
        {
            get { return getInt("gs_infrastructureDiscoveryStatus"); }
            set { setValue("gs_infrastructureDiscoveryStatus", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_installType
        {
            get { return getInt("gs_installType"); }
            set { setValue("gs_installType", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_IPDomainScanRetrievalProperties
        {
            get { return getValue("gs_IPDomainScanRetrievalProperties"); }
            set { setValue("gs_IPDomainScanRetrievalProperties", value, typeof(string)); }
        }

        public string gs_JBAEmailAlertRecipients
        {
            get { return getValue("gs_JBAEmailAlertRecipients"); }
            set { setValue("gs_JBAEmailAlertRecipients", value, typeof(string)); }
        }

        public bool gs_JBAEmailAlertsEnabled
        {
            get { return getBool("gs_JBAEmailAlertsEnabled"); }
            set { setValue("gs_JBAEmailAlertsEnabled", value.ToString(), typeof(bool)); }
        }

        public bool gs_JobAccountingAutoImportEnabled
        {
            get { return getBool("gs_JobAccountingAutoImportEnabled"); }
            set { setValue("gs_JobAccountingAutoImportEnabled", value.ToString(), typeof(bool)); }
        }

        public int gs_jobAccountingOptionalProperties
        {
            get { return getInt("gs_jobAccountingOptionalProperties"); }
            set { setValue("gs_jobAccountingOptionalProperties", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_JobAccountingSources
        {
            get { return getValue("gs_JobAccountingSources"); }
        }

        public string gs_JobImportDirectory
        {
            get { return getValue("gs_JobImportDirectory"); }
            set { setValue("gs_JobImportDirectory", value, typeof(string)); }
        }

        public int gs_jobRowsMax
        {
            get { return getInt("gs_jobRowsMax"); }
            set { setValue("gs_jobRowsMax", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_LastKnownBrowserLanguane
        {
            get { return getValue("gs_LastKnownBrowserLanguane"); }
            set { setValue("gs_LastKnownBrowserLanguane", value, typeof(string)); }
        }

        public string gs_lKey
        {
            get { return getValue("gs_lKey"); }
            set { setValue("gs_lKey", value, typeof(string)); }
        }

        public string gs_localServerDNSName
        {
            get { return getValue("gs_localServerDNSName"); }
            set { setValue("gs_localServerDNSName", value, typeof(string)); }
        }

        public string gs_localServerIPAddress
        {
            get { return getValue("gs_localServerIPAddress"); }
            set { setValue("gs_localServerIPAddress", value, typeof(string)); }
        }

        public string gs_localServerIPMask
        {
            get { return getValue("gs_localServerIPMask"); }
            set { setValue("gs_localServerIPMask", value, typeof(string)); }
        }

        public string gs_localServerIPXAddress
        {
            get { return getValue("gs_localServerIPXAddress"); }
            set { setValue("gs_localServerIPXAddress", value, typeof(string)); }
        }

        public bool gs_localServerIPXEnabled
        {
            get { return getBool("gs_localServerIPXEnabled"); }
            set { setValue("gs_localServerIPXEnabled", value.ToString(), typeof(bool)); }
        }

        public string gs_localServerMACAddress
        {
            get { return getValue("gs_localServerMACAddress"); }
            set { setValue("gs_localServerMACAddress", value, typeof(string)); }
        }

        public string gs_localServerName
        {
            get { return getValue("gs_localServerName"); }
            set { setValue("gs_localServerName", value, typeof(string)); }
        }

        public int gs_locSyncDest
        {
            get { return getInt("gs_locSyncDest"); }
            set { setValue("gs_locSyncDest", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public DateTime gs_locSyncEndDate
        {
            get { return getDateTime("gs_locSyncEndDate"); }
            set { setValue("gs_locSyncEndDate", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public bool gs_locSyncIncludeChargebackPrices
        {
            get { return getBool("gs_locSyncIncludeChargebackPrices"); }
            set { setValue("gs_locSyncIncludeChargebackPrices", value.ToString(), typeof(bool)); }
        }

        public string gs_locSyncLang
        {
            get { return getValue("gs_locSyncLang"); }
            set { setValue("gs_locSyncLang", value, typeof(string)); }
        }

        public int gs_locSyncLastDest
        {
            get { return getInt("gs_locSyncLastDest"); }
            set { setValue("gs_locSyncLastDest", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_locSyncLastSource
        {
            get { return getInt("gs_locSyncLastSource"); }
            set { setValue("gs_locSyncLastSource", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_locSyncLoctnOnly
        {
            get { return getBool("gs_locSyncLoctnOnly"); }
            set { setValue("gs_locSyncLoctnOnly", value.ToString(), typeof(bool)); }
        }

        public int gs_locSyncSource
        {
            get { return getInt("gs_locSyncSource"); }
            set { setValue("gs_locSyncSource", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public DateTime gs_locSyncStartDate
        {
            get { return getDateTime("gs_locSyncStartDate"); }
            set { setValue("gs_locSyncStartDate", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public int gs_locSyncStatus
        {
            get { return getInt("gs_locSyncStatus"); }
            set { setValue("gs_locSyncStatus", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_locSyncXANOnly
        {
            get { return getBool("gs_locSyncXANOnly"); }
            set { setValue("gs_locSyncXANOnly", value.ToString(), typeof(bool)); }
        }

        public int gs_maxGroupLevels
        {
            get { return getInt("gs_maxGroupLevels"); }
            set { setValue("gs_maxGroupLevels", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_maxPrinters
        {
            get { return getInt("gs_maxPrinters"); }
            set { setValue("gs_maxPrinters", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_maxSize
        {
            get { return getInt("gs_maxSize"); }
            set { setValue("gs_maxSize", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_meterAlertAMRDevicesDeletedEmail
        {
            get { return getBool("gs_meterAlertAMRDevicesDeletedEmail"); }
            set { setValue("gs_meterAlertAMRDevicesDeletedEmail", value.ToString(), typeof(bool)); }
        }

        public string gs_meterAlertEmailAddresses
        {
            get { return getValue("gs_meterAlertEmailAddresses"); }
            set { setValue("gs_meterAlertEmailAddresses", value, typeof(string)); }
        }

        public int gs_meterAlertReadFailedDays
        {
            get { return getInt("gs_meterAlertReadFailedDays"); }
            set { setValue("gs_meterAlertReadFailedDays", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_meterAlertReadFailedEmail
        {
            get { return getBool("gs_meterAlertReadFailedEmail"); }
            set { setValue("gs_meterAlertReadFailedEmail", value.ToString(), typeof(bool)); }
        }

        public int gs_meterAlertReportFailedDays
        {
            get { return getInt("gs_meterAlertReportFailedDays"); }
            set { setValue("gs_meterAlertReportFailedDays", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_meterAlertReportFailedEmail
        {
            get { return getBool("gs_meterAlertReportFailedEmail"); }
            set { setValue("gs_meterAlertReportFailedEmail", value.ToString(), typeof(bool)); }
        }

        public string gs_meterInfoEmailAddresses
        {
            get { return getValue("gs_meterInfoEmailAddresses"); }
            set { setValue("gs_meterInfoEmailAddresses", value, typeof(string)); }
        }

        public bool gs_meterInfoReadsSentEmail
        {
            get { return getBool("gs_meterInfoReadsSentEmail"); }
            set { setValue("gs_meterInfoReadsSentEmail", value.ToString(), typeof(bool)); }
        }

        public bool gs_meterInfoRegistrationResponseEmail
        {
            get { return getBool("gs_meterInfoRegistrationResponseEmail"); }
            set { setValue("gs_meterInfoRegistrationResponseEmail", value.ToString(), typeof(bool)); }
        }

        public int gs_NARSStatusPollMinutes
        {
            get { return getInt("gs_NARSStatusPollMinutes"); }
            set { setValue("gs_NARSStatusPollMinutes", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_NARSXAMPushHours
        {
            get { return getInt("gs_NARSXAMPushHours"); }
            set { setValue("gs_NARSXAMPushHours", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public long gs_okMask
        {
            get { return getLong("gs_okMask"); }
            set { setValue("gs_okMask", value.ToString(CultureInfo.InvariantCulture), typeof(long)); }
        }

        public DateTime gs_operationEndTime
        {
            get { return getDateTime("gs_operationEndTime"); }
            set { setValue("gs_operationEndTime", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_operationEndTimeFriday
        {
            get { return getDateTime("gs_operationEndTimeFriday"); }
            set { setValue("gs_operationEndTimeFriday", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_operationEndTimeMonday
        {
            get { return getDateTime("gs_operationEndTimeMonday"); }
            set { setValue("gs_operationEndTimeMonday", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_operationEndTimeSaturday
        {
            get { return getDateTime("gs_operationEndTimeSaturday"); }
            set { setValue("gs_operationEndTimeSaturday", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_operationEndTimeSunday
        {
            get { return getDateTime("gs_operationEndTimeSunday"); }
            set { setValue("gs_operationEndTimeSunday", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_operationEndTimeThursday
        {
            get { return getDateTime("gs_operationEndTimeThursday"); }
            set { setValue("gs_operationEndTimeThursday", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_operationEndTimeTuesday
        {
            get { return getDateTime("gs_operationEndTimeTuesday"); }
            set { setValue("gs_operationEndTimeTuesday", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_operationEndTimeWednesday
        {
            get { return getDateTime("gs_operationEndTimeWednesday"); }
            set { setValue("gs_operationEndTimeWednesday", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public bool gs_operationLimitFriday
        {
            get { return getBool("gs_operationLimitFriday"); }
            set { setValue("gs_operationLimitFriday", value.ToString(), typeof(bool)); }
        }

        public bool gs_operationLimitMonday
        {
            get { return getBool("gs_operationLimitMonday"); }
            set { setValue("gs_operationLimitMonday", value.ToString(), typeof(bool)); }
        }

        public bool gs_operationLimitSaturday
        {
            get { return getBool("gs_operationLimitSaturday"); }
            set { setValue("gs_operationLimitSaturday", value.ToString(), typeof(bool)); }
        }

        public bool gs_operationLimitSunday
        {
            get { return getBool("gs_operationLimitSunday"); }
            set { setValue("gs_operationLimitSunday", value.ToString(), typeof(bool)); }
        }

        public bool gs_operationLimitThursday
        {
            get { return getBool("gs_operationLimitThursday"); }
            set { setValue("gs_operationLimitThursday", value.ToString(), typeof(bool)); }
        }

        public bool gs_operationLimitTuesday
        {
            get { return getBool("gs_operationLimitTuesday"); }
            set { setValue("gs_operationLimitTuesday", value.ToString(), typeof(bool)); }
        }

        public int gs_operationLimitType
        {
            get { return getInt("gs_operationLimitType"); }
            set { setValue("gs_operationLimitType", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_operationLimitWednesday
        {
            get { return getBool("gs_operationLimitWednesday"); }
            set { setValue("gs_operationLimitWednesday", value.ToString(), typeof(bool)); }
        }

        public string gs_operationsCenter
        {
            get { return getValue("gs_operationsCenter"); }
            set { setValue("gs_operationsCenter", value, typeof(string)); }
        }

        public DateTime gs_operationStartTime
        {
            get { return getDateTime("gs_operationStartTime"); }
            set { setValue("gs_operationStartTime", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_operationStartTimeFriday
        {
            get { return getDateTime("gs_operationStartTimeFriday"); }
            set { setValue("gs_operationStartTimeFriday", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_operationStartTimeMonday
        {
            get { return getDateTime("gs_operationStartTimeMonday"); }
            set { setValue("gs_operationStartTimeMonday", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_operationStartTimeSaturday
        {
            get { return getDateTime("gs_operationStartTimeSaturday"); }
            set { setValue("gs_operationStartTimeSaturday", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_operationStartTimeSunday
        {
            get { return getDateTime("gs_operationStartTimeSunday"); }
            set { setValue("gs_operationStartTimeSunday", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_operationStartTimeThursday
        {
            get { return getDateTime("gs_operationStartTimeThursday"); }
            set { setValue("gs_operationStartTimeThursday", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_operationStartTimeTuesday
        {
            get { return getDateTime("gs_operationStartTimeTuesday"); }
            set { setValue("gs_operationStartTimeTuesday", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_operationStartTimeWednesday
        {
            get { return getDateTime("gs_operationStartTimeWednesday"); }
            set { setValue("gs_operationStartTimeWednesday", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public int gs_PolicyCacheAutoThreshold
        {
            get { return getInt("gs_PolicyCacheAutoThreshold"); }
            set { setValue("gs_PolicyCacheAutoThreshold", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_PolicyCacheInterval
        {
            get { return getInt("gs_PolicyCacheInterval"); }
            set { setValue("gs_PolicyCacheInterval", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public DateTime gs_PolicyCacheLastRefreshed
        {
            get { return getDateTime("gs_PolicyCacheLastRefreshed"); }
            set { setValue("gs_PolicyCacheLastRefreshed", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public int gs_PolicyCacheMode
        {
            get { return getInt("gs_PolicyCacheMode"); }
            set { setValue("gs_PolicyCacheMode", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_PolicyCacheNeedRefresh
        {
            get { return getBool("gs_PolicyCacheNeedRefresh"); }
            set { setValue("gs_PolicyCacheNeedRefresh", value.ToString(), typeof(bool)); }
        }

        public int gs_pollingSettings
        {
            get { return getInt("gs_pollingSettings"); }
            set { setValue("gs_pollingSettings", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_metersInterval
        {
            get { return getInt("gs_metersInterval"); }
            set { setValue("gs_metersInterval", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_metersIntervalType
        {
            get { return getInt("gs_metersIntervalType"); }
            set { setValue("gs_metersIntervalType", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_suppliesInterval
        {
            get { return getInt("gs_suppliesInterval"); }
            set { setValue("gs_suppliesInterval", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_suppliesIntervalType
        {
            get { return getInt("gs_suppliesIntervalType"); }
            set { setValue("gs_suppliesIntervalType", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_printerAlertsInterval
        {
            get { return getInt("gs_printerAlertsInterval"); }
            set { setValue("gs_printerAlertsInterval", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_printerAlertsIntervalType
        {
            get { return getInt("gs_printerAlertsIntervalType"); }
            set { setValue("gs_printerAlertsIntervalType", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_pop3EmailAddress
        {
            get { return getValue("gs_pop3EmailAddress"); }
            set { setValue("gs_pop3EmailAddress", value, typeof(string)); }
        }

        public bool gs_pop3Enable
        {
            get { return getBool("gs_pop3Enable"); }
            set { setValue("gs_pop3Enable", value.ToString(), typeof(bool)); }
        }

        public int gs_pop3LastStatus
        {
            get { return getInt("gs_pop3LastStatus"); }
            set { setValue("gs_pop3LastStatus", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public DateTime gs_pop3LastStatusDate
        {
            get { return getDateTime("gs_pop3LastStatusDate"); }
            set { setValue("gs_pop3LastStatusDate", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public string gs_pop3Password
        {
            get { return getValue("gs_pop3Password"); }
            set { setValue("gs_pop3Password", value, typeof(string)); }
        }

        public string gs_pop3Port
        {
            get { return getValue("gs_pop3Port"); }
            set { setValue("gs_pop3Port", value, typeof(string)); }
        }

        public string gs_pop3Server
        {
            get { return getValue("gs_pop3Server"); }
            set { setValue("gs_pop3Server", value, typeof(string)); }
        }

        public string gs_pop3Username
        {
            get { return getValue("gs_pop3Username"); }
            set { setValue("gs_pop3Username", value, typeof(string)); }
        }

        public PopupAction gs_PopupAction
        {
            get { return getEnum<PopupAction>("gs_PopupAction"); }
            set { setValue("gs_PopupAction", value.ToString(), typeof(PopupAction)); }
        }

        public int gs_PopupDisplayLength
        {
            get { return getInt("gs_PopupDisplayLength"); }
            set { setValue("gs_PopupDisplayLength", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_ppPinActivationDelaysec
        {
            get { return getInt("gs_ppPinActivationDelaysec"); }
            set { setValue("gs_ppPinActivationDelaysec", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_ppTimer
        {
            get { return getInt("gs_ppTimer"); }
            set { setValue("gs_ppTimer", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_PrintControlQuotaMode
        {
            get { return getInt("gs_PrintControlQuotaMode"); }
            set { setValue("gs_PrintControlQuotaMode", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_AgentInfoDataMode
        {
            get { return getBool("gs_AgentInfoDataMode"); }
            set { setValue("gs_AgentInfoDataMode", value.ToString(), typeof(bool)); }
        }

        public bool gs_PrintControlsDataMode
        {
            get { return getBool("gs_PrintControlsDataMode"); }
            set { setValue("gs_PrintControlsDataMode", value.ToString(), typeof(bool)); }
        }

        public string gs_productCode
        {
            get { return getValue("gs_productCode"); }
            set { setValue("gs_productCode", value, typeof(string)); }
        }

        public string gs_productName
        {
            get { return getValue("gs_productName"); }
            set { setValue("gs_productName", value, typeof(string)); }
        }

        public int gs_ProductType
        {
            get { return getInt("gs_ProductType"); }
            set { setValue("gs_ProductType", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_proxyAuthModes
        {
            get { return getValue("gs_proxyAuthModes"); }
            set { setValue("gs_proxyAuthModes", value, typeof(string)); }
        }

        public string gs_proxyBypass
        {
            get { return getValue("gs_proxyBypass"); }
            set { setValue("gs_proxyBypass", value, typeof(string)); }
        }

        public string gs_proxyDomain
        {
            get { return getValue("gs_proxyDomain"); }
            set { setValue("gs_proxyDomain", value, typeof(string)); }
        }

        public Proxy.ProxyMode gs_proxyMode
        {
            get { return getEnum<Proxy.ProxyMode>("gs_proxyMode"); }
            set { setValue("gs_proxyMode", value.ToString(), typeof(Proxy.ProxyMode)); }
        }

        public string gs_proxyPassword
        {
            get { return getValue("gs_proxyPassword"); }
            set { setValue("gs_proxyPassword", value, typeof(string)); }
        }

        public int gs_proxyPortHttp
        {
            get { return getInt("gs_proxyPortHttp"); }
            set { setValue("gs_proxyPortHttp", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_proxyPortHttps
        {
            get { return getInt("gs_proxyPortHttps"); }
            set { setValue("gs_proxyPortHttps", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_proxySameServers
        {
            get { return getBool("gs_proxySameServers"); }
            set { setValue("gs_proxySameServers", value.ToString(), typeof(bool)); }
        }

        public bool gs_proxyServerBypassForLocalAddresses
        {
            get { return getBool("gs_proxyServerBypassForLocalAddresses"); }
            set { setValue("gs_proxyServerBypassForLocalAddresses", value.ToString(), typeof(bool)); }
        }

        public string gs_proxyServerHttp
        {
            get { return getValue("gs_proxyServerHttp"); }
            set { setValue("gs_proxyServerHttp", value, typeof(string)); }
        }

        public string gs_proxyServerHttps
        {
            get { return getValue("gs_proxyServerHttps"); }
            set { setValue("gs_proxyServerHttps", value, typeof(string)); }
        }

        public string gs_proxyUserName
        {
            get { return getValue("gs_proxyUserName"); }
            set { setValue("gs_proxyUserName", value, typeof(string)); }
        }

        public int gs_quickConfigMode
        {
            get { return getInt("gs_quickConfigMode"); }
            set { setValue("gs_quickConfigMode", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_registeredMacAddress
        {
            get { return getValue("gs_registeredMacAddress"); }
            set { setValue("gs_registeredMacAddress", value, typeof(string)); }
        }

        public int gs_RemoteCommandsEnabled
        {
            get { return getInt("gs_RemoteCommandsEnabled"); }
            set { setValue("gs_RemoteCommandsEnabled", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_RemoteWebRequestPollSeconds
        {
            get { return getInt("gs_RemoteWebRequestPollSeconds"); }
            set { setValue("gs_RemoteWebRequestPollSeconds", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_RemoteWebRequestSessionTimeOut
        {
            get { return getInt("gs_RemoteWebRequestSessionTimeOut"); }
            set { setValue("gs_RemoteWebRequestSessionTimeOut", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_remotingServerName
        {
            get { return getValue("gs_remotingServerName"); }
            set { setValue("gs_remotingServerName", value, typeof(string)); }
        }

        public int gs_reportMaxRows
        {
            get { return getInt("gs_reportMaxRows"); }
            set { setValue("gs_reportMaxRows", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_reportsKeptForWeeks
        {
            get { return getInt("gs_reportsKeptForWeeks"); }
            set { setValue("gs_reportsKeptForWeeks", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_ResellerName
        {
            get { return getValue("gs_ResellerName"); }
            set { setValue("gs_ResellerName", value, typeof(string)); }
        }

        public bool gs_scopeFree
        {
            get { return getBool("gs_scopeFree"); }
            set { setValue("gs_scopeFree", value.ToString(), typeof(bool)); }
        }

        public int gs_serverPort
        {
            get { return getInt("gs_serverPort"); }
            set { setValue("gs_serverPort", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_serverUrlScheme
        {
            get { return getValue("gs_serverUrlScheme"); }
            set { setValue("gs_serverUrlScheme", value, typeof(string)); }
        }

        public int gs_sessionTimeOut
        {
            get { return getInt("gs_sessionTimeOut"); }
        }

        public bool gs_systemUseNotifcation
        {
            get { return getBool("gs_systemUseNotifcation"); }
            set { setValue("gs_systemUseNotifcation", value.ToString(), typeof(bool)); }
        }

        /// <summary>Whether a user's concurrent console sessions are limited (Global.asax, SessionTimeoutModule).</summary>
        public bool gs_isConcurrentSessionLimitEnabled
        {
            get { return getBool("gs_isConcurrentSessionLimitEnabled"); }
        }

        /// <summary>How many live sessions one user may hold when the limit is on.</summary>
        public int gs_ConcurrentSessionLimitCount
        {
            get { return getInt("gs_ConcurrentSessionLimitCount"); }
        }

        /// <summary>The web application's folder, set by Global.asax at start-up for this process.</summary>
        public string ApplicationDirectory { get; set; }

        public bool gs_EventViewerAuditLogging
        {
            get { return getBool("gs_EventViewerAuditLogging"); }
            set { setValue("gs_EventViewerAuditLogging", value.ToString(), typeof(bool)); }
        }

        public bool gs_showGettingStarted
        {
            get { return getBool("gs_showGettingStarted"); }
            set { setValue("gs_showGettingStarted", value.ToString(), typeof(bool)); }
        }

        public bool gs_ShowPopups
        {
            get { return getBool("gs_ShowPopups"); }
            set { setValue("gs_ShowPopups", value.ToString(), typeof(bool)); }
        }

        public bool gs_ShowPopupsNoFade
        {
            get { return getBool("gs_ShowPopupsNoFade"); }
            set { setValue("gs_ShowPopupsNoFade", value.ToString(), typeof(bool)); }
        }

        public string gs_siteAccountName
        {
            get { return getValue("gs_siteAccountName"); }
            set { setValue("gs_siteAccountName", value, typeof(string)); }
        }

        public string gs_siteAddress
        {
            get { return getValue("gs_siteAddress"); }
            set { setValue("gs_siteAddress", value, typeof(string)); }
        }

        public string gs_siteCity
        {
            get { return getValue("gs_siteCity"); }
            set { setValue("gs_siteCity", value, typeof(string)); }
        }

        public string gs_siteCountry
        {
            get { return getValue("gs_siteCountry"); }
            set { setValue("gs_siteCountry", value, typeof(string)); }
        }

        public Guid gs_siteGUID
        {
            get { return getGuid("gs_siteGUID"); }
            set { setValue("gs_siteGUID", value.ToString(), typeof(Guid)); }
        }

        public string gs_siteName
        {
            get { return getValue("gs_siteName"); }
            set { setValue("gs_siteName", value, typeof(string)); }
        }

        public string gs_sitePhone
        {
            get { return getValue("gs_sitePhone"); }
            set { setValue("gs_sitePhone", value, typeof(string)); }
        }

        public string gs_siteState
        {
            get { return getValue("gs_siteState"); }
            set { setValue("gs_siteState", value, typeof(string)); }
        }

        public string gs_siteZip
        {
            get { return getValue("gs_siteZip"); }
            set { setValue("gs_siteZip", value, typeof(string)); }
        }

        public bool gs_SMarteSolutionsAutoCopyToSesGroup
        {
            get { return getBool("gs_SMarteSolutionsAutoCopyToSesGroup"); }
            set { setValue("gs_SMarteSolutionsAutoCopyToSesGroup", value.ToString(), typeof(bool)); }
        }

        public bool gs_SMarteSolutionsHealthStatusEnable
        {
            get { return getBool("gs_SMarteSolutionsHealthStatusEnable"); }
            set { setValue("gs_SMarteSolutionsHealthStatusEnable", value.ToString(), typeof(bool)); }
        }

        public bool gs_SMarteSolutionsRMRDDataPushEnabled
        {
            get { return getBool("gs_SMarteSolutionsRMRDDataPushEnabled"); }
            set { setValue("gs_SMarteSolutionsRMRDDataPushEnabled", value.ToString(), typeof(bool)); }
        }

        public string gs_SMarteSolutionsSoftwareVersion
        {
            get { return getValue("gs_SMarteSolutionsSoftwareVersion"); }
            set { setValue("gs_SMarteSolutionsSoftwareVersion", value, typeof(string)); }
        }

        public bool gs_SMarteSolutionsStealRegistrationEnable
        {
            get { return getBool("gs_SMarteSolutionsStealRegistrationEnable"); }
            set { setValue("gs_SMarteSolutionsStealRegistrationEnable", value.ToString(), typeof(bool)); }
        }

        public string gs_smtpFromAddress
        {
            get { return getValue("gs_smtpFromAddress"); }
            set { setValue("gs_smtpFromAddress", value, typeof(string)); }
        }

        public string gs_smtpMsgEncoding
        {
            get { return getValue("gs_smtpMsgEncoding"); }
            set { setValue("gs_smtpMsgEncoding", value, typeof(string)); }
        }

        public string gs_smtpPassword
        {
            get { return getValue("gs_smtpPassword"); }
            set { setValue("gs_smtpPassword", value, typeof(string)); }
        }

        public int gs_smtpPort
        {
            get { return getInt("gs_smtpPort"); }
            set { setValue("gs_smtpPort", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_smtpServer
        {
            get { return getValue("gs_smtpServer"); }
            set { setValue("gs_smtpServer", value, typeof(string)); }
        }

        public string gs_smtpUsername
        {
            get { return getValue("gs_smtpUsername"); }
            set { setValue("gs_smtpUsername", value, typeof(string)); }
        }

        public int gs_statusHistoryDaysToKeep
        {
            get { return getInt("gs_statusHistoryDaysToKeep"); }
            set { setValue("gs_statusHistoryDaysToKeep", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_statusOrder
        {
            get { return getValue("gs_statusOrder"); }
            set { setValue("gs_statusOrder", value, typeof(string)); }
        }

        public bool gs_StatusPollMultiThreaded_Enabled
        {
            get { return getBool("gs_StatusPollMultiThreaded_Enabled"); }
        }

        public string gs_StatusPollMultiThreaded_GroupIdCsv
        {
            get { return getValue("gs_StatusPollMultiThreaded_GroupIdCsv"); }
        }

        public int gs_StatusPollMultiThreaded_MinNumberOPrinters
        {
            get { return getInt("gs_StatusPollMultiThreaded_MinNumberOPrinters"); }
        }

        public int gs_StatusPollMultiThreaded_NumberOfThreads
        {
            get { return getInt("gs_StatusPollMultiThreaded_NumberOfThreads"); }
        }

        public bool gs_StatusPollMultiThreaded_PerformanceSqlQueries
        {
            get { return getBool("gs_StatusPollMultiThreaded_PerformanceSqlQueries"); }
        }

        public int gs_DetailedStatusPollNumberOPrintersPerCollection
        {
            get { return getInt("gs_DetailedStatusPollNumberOPrintersPerCollection"); }
        }

        public int gs_StatusPollSliderIndex
        {
            get { return getInt("gs_StatusPollSliderIndex"); }
            set { setValue("gs_StatusPollSliderIndex", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_suiteVersion
        {
            get { return getValue("gs_suiteVersion"); }
            set { setValue("gs_suiteVersion", value, typeof(string)); }
        }

        public int gs_SynchCustomersAndChargebackCodes_ChunkSize
        {
            get { return getInt("gs_SynchCustomersAndChargebackCodes_ChunkSize"); }
            set { setValue("gs_SynchCustomersAndChargebackCodes_ChunkSize", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_SynchCustomersAndChargebackCodesWithXSM
        {
            get { return getBool("gs_SynchCustomersAndChargebackCodesWithXSM"); }
            set { setValue("gs_SynchCustomersAndChargebackCodesWithXSM", value.ToString(), typeof(bool)); }
        }

        public DateTime gs_SyncLastStartDate
        {
            get { return getDateTime("gs_SyncLastStartDate"); }
            set { setValue("gs_SyncLastStartDate", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public int gs_SyncLastStatus
        {
            get { return getInt("gs_SyncLastStatus"); }
            set { setValue("gs_SyncLastStatus", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public DateTime gs_SyncLastSuccessfulDate
        {
            get { return getDateTime("gs_SyncLastSuccessfulDate"); }
            set { setValue("gs_SyncLastSuccessfulDate", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public bool gs_tableRefresh
        {
            get { return getBool("gs_tableRefresh"); }
            set { setValue("gs_tableRefresh", value.ToString(), typeof(bool)); }
        }

        public int gs_tableRefreshMinutes
        {
            get { return getInt("gs_tableRefreshMinutes"); }
            set { setValue("gs_tableRefreshMinutes", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_trackAllQueues
        {
            get { return getBool("gs_trackAllQueues"); }
            set { setValue("gs_trackAllQueues", value.ToString(), typeof(bool)); }
        }

        public int gs_trafficSwitches
        {
            get { return getInt("gs_trafficSwitches"); }
            set { setValue("gs_trafficSwitches", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_trapSelectedManf
        {
            get { return getInt("gs_trapSelectedManf"); }
            set { setValue("gs_trapSelectedManf", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_trapSelection
        {
            get { return getInt("gs_trapSelection"); }
            set { setValue("gs_trapSelection", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_UnManagedAssetMgrExporting
        {
            get { return getBool("gs_UnManagedAssetMgrExporting"); }
            set { setValue("gs_UnManagedAssetMgrExporting", value.ToString(), typeof(bool)); }
        }

        public bool gs_UnManagedAssetMgrExportingJobs
        {
            get { return getBool("gs_UnManagedAssetMgrExportingJobs"); }
            set { setValue("gs_UnManagedAssetMgrExportingJobs", value.ToString(), typeof(bool)); }
        }

        public bool gs_UnManagedAssetMgrExportingPowerUsage
        {
            get { return getBool("gs_UnManagedAssetMgrExportingPowerUsage"); }
            set { setValue("gs_UnManagedAssetMgrExportingPowerUsage", value.ToString(), typeof(bool)); }
        }

        public int gs_UnManagedAssetMgrJobsAttempted
        {
            get { return getInt("gs_UnManagedAssetMgrJobsAttempted"); }
            set { setValue("gs_UnManagedAssetMgrJobsAttempted", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_UnManagedAssetMgrJobsExported
        {
            get { return getInt("gs_UnManagedAssetMgrJobsExported"); }
            set { setValue("gs_UnManagedAssetMgrJobsExported", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_UnManagedAssetMgrPrintersAttempted
        {
            get { return getInt("gs_UnManagedAssetMgrPrintersAttempted"); }
            set { setValue("gs_UnManagedAssetMgrPrintersAttempted", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_UnManagedAssetMgrPrintersExported
        {
            get { return getInt("gs_UnManagedAssetMgrPrintersExported"); }
            set { setValue("gs_UnManagedAssetMgrPrintersExported", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_updateServer
        {
            get { return getValue("gs_updateServer"); }
            set { setValue("gs_updateServer", value, typeof(string)); }
        }

        public bool gs_useAUGuidforRegistration
        {
            get { return getBool("gs_useAUGuidforRegistration"); }
            set { setValue("gs_useAUGuidforRegistration", value.ToString(), typeof(bool)); }
        }

        public bool gs_useDefaultIconMapping
        {
            get { return getBool("gs_useDefaultIconMapping"); }
            set { setValue("gs_useDefaultIconMapping", value.ToString(), typeof(bool)); }
        }

        public bool gs_useDirectPrinter
        {
            get { return getBool("gs_useDirectPrinter"); }
            set { setValue("gs_useDirectPrinter", value.ToString(), typeof(bool)); }
        }

        public bool gs_useDNS
        {
            get { return getBool("gs_useDNS"); }
            set { setValue("gs_useDNS", value.ToString(), typeof(bool)); }
        }

        public bool gs_useDNSForJBAOffboxValidation
        {
            get { return getBool("gs_useDNSForJBAOffboxValidation"); }
            set { setValue("gs_useDNSForJBAOffboxValidation", value.ToString(), typeof(bool)); }
        }

        public bool gs_usePortalLinks
        {
            get { return getBool("gs_usePortalLinks"); }
            set { setValue("gs_usePortalLinks", value.ToString(), typeof(bool)); }
        }

        public bool gs_usePrinterExport
        {
            get { return getBool("gs_usePrinterExport"); }
            set { setValue("gs_usePrinterExport", value.ToString(), typeof(bool)); }
        }

        public bool gs_useRemoteAlerts
        {
            get { return getBool("gs_useRemoteAlerts"); }
            set { setValue("gs_useRemoteAlerts", value.ToString(), typeof(bool)); }
        }

        public string gs_version
        {
            get { return getValue("gs_version"); }
            set { setValue("gs_version", value, typeof(string)); }
        }

        public string gs_PreviousVersion
        {
            get { return getValue("gs_PreviousVersion"); }
            set { setValue("gs_PreviousVersion", value, typeof(string)); }
        }

        public string gs_virtualDirectory
        {
            get { return getValue("gs_virtualDirectory"); }
            set { setValue("gs_virtualDirectory", value, typeof(string)); }
        }

        public int gs_visualizationResolution
        {
            get { return getInt("gs_visualizationResolution"); }
            set { setValue("gs_visualizationResolution", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_visualizationShowGroups
        {
            get { return getBool("gs_visualizationShowGroups"); }
            set { setValue("gs_visualizationShowGroups", value.ToString(), typeof(bool)); }
        }

        public long gs_warningMask
        {
            get { return getLong("gs_warningMask"); }
            set { setValue("gs_warningMask", value.ToString(CultureInfo.InvariantCulture), typeof(long)); }
        }

        public int gs_wizUpgradeHttpRebootWaitMS
        {
            get { return getInt("gs_wizUpgradeHttpRebootWaitMS"); }
            set { setValue("gs_wizUpgradeHttpRebootWaitMS", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public long gs_XcgApplicationID
        {
            get { return getLong("gs_XcgApplicationID"); }
            set { setValue("gs_XcgApplicationID", value.ToString(CultureInfo.InvariantCulture), typeof(long)); }
        }

        public long gs_previousXcgApplicationID
        {
            get { return getLong("gs_previousXcgApplicationID"); }
            set { setValue("gs_previousXcgApplicationID", value.ToString(CultureInfo.InvariantCulture), typeof(long)); }
        }

        public string gs_XcgAuthenticationToken
        {
            get { return getValue("gs_XcgAuthenticationToken"); }
            set { setValue("gs_XcgAuthenticationToken", value, typeof(string)); }
        }

        public string gs_XcgAuthorizationToken
        {
            get { return getValue("gs_XcgAuthorizationToken"); }
            set { setValue("gs_XcgAuthorizationToken", value, typeof(string)); }
        }

        public bool gs_XcgCommunicationEnabled
        {
            get { return getBool("gs_XcgCommunicationEnabled"); }
            set { setValue("gs_XcgCommunicationEnabled", value.ToString(), typeof(bool)); }
        }

        public DateTime gs_XcgLastAttempt
        {
            get { return getDateTime("gs_XcgLastAttempt"); }
            set { setValue("gs_XcgLastAttempt", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public bool gs_XcgLastAttemptSuccess
        {
            get { return getBool("gs_XcgLastAttemptSuccess"); }
            set { setValue("gs_XcgLastAttemptSuccess", value.ToString(), typeof(bool)); }
        }

        public DateTime gs_XcgLastCommunication
        {
            get { return getDateTime("gs_XcgLastCommunication"); }
            set { setValue("gs_XcgLastCommunication", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_RejectionTime
        {
            get { return getDateTime("gs_RejectionTime"); }
            set { setValue("gs_RejectionTime", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public long gs_XcgMaxMsgSize
        {
            get { return getLong("gs_XcgMaxMsgSize"); }
            set { setValue("gs_XcgMaxMsgSize", value.ToString(CultureInfo.InvariantCulture), typeof(long)); }
        }

        public DateTime gs_XcgNextAttempt
        {
            get { return getDateTime("gs_XcgNextAttempt"); }
            set { setValue("gs_XcgNextAttempt", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public int gs_xcgRegistrationError
        {
            get { return getInt("gs_xcgRegistrationError"); }
            set { setValue("gs_xcgRegistrationError", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_XcgReregister
        {
            get { return getBool("gs_XcgReregister"); }
            set { setValue("gs_XcgReregister", value.ToString(), typeof(bool)); }
        }

        public string gs_XcgURL
        {
            get { return getValue("gs_XcgURL"); }
            set { setValue("gs_XcgURL", value, typeof(string)); }
        }

        public string gs_ObrefenCommunicationServerURL
        {
            get { return getValue("gs_ObrefenCommunicationServerURL"); }
            set { setValue("gs_ObrefenCommunicationServerURL", value, typeof(string)); }
        }

        public string gs_ObrefenServicesURL
        {
            get { return getValue("gs_ObrefenServicesURL"); }
            set { setValue("gs_ObrefenServicesURL", value, typeof(string)); }
        }

        // Estimated run times (minutes) of the policy tasks, the firmware transfer rate and the
        // device certificate management page, read by the web dashboard (MimeZo.Domain).
        public int gs_configurationPolicyDuration
        {
            get { return getInt("gs_configurationPolicyDuration"); }
            set { setValue("gs_configurationPolicyDuration", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_firmwareMonitorDuration
        {
            get { return getInt("gs_firmwareMonitorDuration"); }
            set { setValue("gs_firmwareMonitorDuration", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_PasswordManagementPolicyDuration
        {
            get { return getInt("gs_PasswordManagementPolicyDuration"); }
            set { setValue("gs_PasswordManagementPolicyDuration", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_FirmwareFileTransferRate
        {
            get { return getInt("gs_FirmwareFileTransferRate"); }
            set { setValue("gs_FirmwareFileTransferRate", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_Account
        {
            get { return getValue("gs_Account"); }
            set { setValue("gs_Account", value, typeof(string)); }
        }

        public string gs_Site
        {
            get { return getValue("gs_Site"); }
            set { setValue("gs_Site", value, typeof(string)); }
        }

        public string gs_AppVersion
        {
            get { return getValue("gs_AppVersion"); }
            set { setValue("gs_AppVersion", value, typeof(string)); }
        }

        /// <summary>Comma separated IDs of the built-in groups a configuration policy may target.</summary>
        public string gs_ConfigBuiltInGroups
        {
            get { return getValue("gs_ConfigBuiltInGroups"); }
            set { setValue("gs_ConfigBuiltInGroups", value, typeof(string)); }
        }

        /// <summary>File extensions (comma separated) a firmware policy accepts as attachments.</summary>
        public string[] gs_AllowedFirmwareAttachmentTypes
        {
            get { return (getValue("gs_AllowedFirmwareAttachmentTypes") ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries); }
            set { setValue("gs_AllowedFirmwareAttachmentTypes", string.Join(",", value), typeof(string)); }
        }

        /// <summary>File extensions (comma separated) the firmware upload page accepts.</summary>
        public string[] gs_AllowedFirmwareFileTypes
        {
            get { return (getValue("gs_AllowedFirmwareFileTypes") ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries); }
            set { setValue("gs_AllowedFirmwareFileTypes", string.Join(",", value), typeof(string)); }
        }

        /// <summary>Time of day the firmware assessment runs (the custom fields page shows hour and minute).</summary>
        public DateTime gs_FirmwareAssessmentStartTime
        {
            get { return getDateTime("gs_FirmwareAssessmentStartTime"); }
            set { setValue("gs_FirmwareAssessmentStartTime", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        /// <summary>Lets status polling intervals go below the enforced minimums.</summary>
        public bool gs_OverrideStatusPollingMinimums
        {
            get { return getBool("gs_OverrideStatusPollingMinimums"); }
            set { setValue("gs_OverrideStatusPollingMinimums", value.ToString(), typeof(bool)); }
        }

        public string gs_ObrefenPrinterSecurityAuditServiceUrl
        {
            get { return getValue("gs_ObrefenPrinterSecurityAuditServiceUrl"); }
            set { setValue("gs_ObrefenPrinterSecurityAuditServiceUrl", value, typeof(string)); }
        }

        public string gs_DeviceCertificateManagementUrl
        {
            get { return getValue("gs_DeviceCertificateManagementUrl"); }
            set { setValue("gs_DeviceCertificateManagementUrl", value, typeof(string)); }
        }

        public string gs_ObrefenSupportUrl
        {
            get { return getValue("gs_ObrefenSupportUrl"); }
            set { setValue("gs_ObrefenSupportUrl", value, typeof(string)); }
        }

        public string gs_XmedSmartConfPfxCodeword
        {
            get { return getValue("gs_XmedSmartConfPfxCodeword"); }
            set { setValue("gs_XmedSmartConfPfxCodeword", value, typeof(string)); }
        }

        public string gs_XmedSmartConfXdmDriverUrl
        {
            get { return getValue("gs_XmedSmartConfXdmDriverUrl"); }
            set { setValue("gs_XmedSmartConfXdmDriverUrl", value, typeof(string)); }
        }

        public bool gs_XPAEnabled
        {
            get { return getBool("gs_XPAEnabled"); }
            set { setValue("gs_XPAEnabled", value.ToString(), typeof(bool)); }
        }

        public int gs_XPAPollingInterval
        {
            get { return getInt("gs_XPAPollingInterval"); }
            set { setValue("gs_XPAPollingInterval", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_XPAPort
        {
            get { return getInt("gs_XPAPort"); }
            set { setValue("gs_XPAPort", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_XPARun
        {
            get { return getBool("gs_XPARun"); }
            set { setValue("gs_XPARun", value.ToString(), typeof(bool)); }
        }

        public bool gs_CYRIRO_DM
        {
            get { return getBool("gs_CYRIRO_DM"); }
        }

        public bool gs_XSMCommunicationEnabled
        {
            get { return getBool("gs_XSMCommunicationEnabled"); }
            set { setValue("gs_XSMCommunicationEnabled", value.ToString(), typeof(bool)); }
        }

        public bool gs_EnableCPC
        {
            get { return getBool("gs_EnableCPC"); }
            set { setValue("gs_EnableCPC", value.ToString(), typeof(bool)); }
        }

        public bool gs_MimicXDA
        {
            get { return getBool("gs_MimicXDA"); }
            set { setValue("gs_MimicXDA", value.ToString(), typeof(bool)); }
        }

        public int gs_DiagnosticLogUploadOptin
        {
            get { return getInt("gs_DiagnosticLogUploadOptin"); }
            set { setValue("gs_DiagnosticLogUploadOptin", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_DiagnosticLogUploadOptinUpdatedBy
        {
            get { return getValue("gs_DiagnosticLogUploadOptinUpdatedBy"); }
            set { setValue("gs_DiagnosticLogUploadOptinUpdatedBy", value, typeof(string)); }
        }

        public bool gs_MimicXDAValue
        {
            get { return getBool("gs_MimicXDAValue"); }
            set { setValue("gs_MimicXDAValue", value.ToString(), typeof(bool)); }
        }

        public bool gs_EnableLogCollator
        {
            get { return getBool("gs_EnableLogCollator"); }
            set { setValue("gs_EnableLogCollator", value.ToString(), typeof(bool)); }
        }

        public bool gs_RetrieveAdvancedPrinterInfo
        {
            get { return getBool("gs_RetrieveAdvancedPrinterInfo"); }
            set { setValue("gs_RetrieveAdvancedPrinterInfo", value.ToString(), typeof(bool)); }
        }

        public bool gs_xsmEnableEncryption
        {
            get { return getBool("gs_xsmEnableEncryption"); }
            set { setValue("gs_xsmEnableEncryption", value.ToString(), typeof(bool)); }
        }

        public bool gs_xsmExportAuditLog
        {
            get { return getBool("gs_xsmExportAuditLog"); }
            set { setValue("gs_xsmExportAuditLog", value.ToString(), typeof(bool)); }
        }

        public bool gs_exportLogging
        {
            get { return getBool("gs_exportLogging"); }
            set { setValue("gs_exportLogging", value.ToString(), typeof(bool)); }
        }

        public bool gs_xsmHighSecurity
        {
            get { return getBool("gs_xsmHighSecurity"); }
            set { setValue("gs_xsmHighSecurity", value.ToString(), typeof(bool)); }
        }

        public bool gs_xsmRemoteWebRequestsEnabled
        {
            get { return getBool("gs_xsmRemoteWebRequestsEnabled"); }
            set { setValue("gs_xsmRemoteWebRequestsEnabled", value.ToString(), typeof(bool)); }
        }

        public string gs_XSPLoginUrl
        {
            get { return getValue("gs_XSPLoginUrl"); }
            set { setValue("gs_XSPLoginUrl", value, typeof(string)); }
        }

        public bool gs_FilteredNotification
        {
            get { return getBool("gs_FilteredNotification"); }
            set { setValue("gs_FilteredNotification", value.ToString(), typeof(bool)); }
        }

        public string MeterReadsExactURL
        {
            get { return getValue("MeterReadsExactURL"); }
        }

        public string MeterReadsURL
        {
            get { return getValue("MeterReadsURL"); }
        }

        public string OrderSuppliesExactURL
        {
            get { return getValue("OrderSuppliesExactURL"); }
        }

        public string OrderSuppliesURL
        {
            get { return getValue("OrderSuppliesURL"); }
        }

        public string RequestServiceExactURL
        {
            get { return getValue("RequestServiceExactURL"); }
        }

        public string RequestServiceURL
        {
            get { return getValue("RequestServiceURL"); }
        }

        public int SchedulerPort
        {
            get { return getInt("SchedulerPort"); }
            set { setValue("SchedulerPort", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool ServiceAssistant
        {
            get { return getBool("ServiceAssistant"); }
        }

        public int SSGroupID
        {
            get { return getInt("SSGroupID"); }
        }

        public bool Verbose
        {
            get { return getBool("Verbose"); }
        }

        public string gs_OutOfDatePrinterThresholdInDays
        {
            get { return getValue("gs_OutOfDatePrinterThresholdInDays"); }
            set { setValue("gs_OutOfDatePrinterThresholdInDays", value, typeof(string)); }
        }

        public bool gs_GetCostPerClick
        {
            get { return getBool("gs_GetCostPerClick"); }
            set { setValue("gs_GetCostPerClick", value.ToString(), typeof(bool)); }
        }

        public int gs_AlertThresholdDaysToKeep
        {
            get { return getInt("gs_AlertThresholdDaysToKeep"); }
            set { setValue("gs_AlertThresholdDaysToKeep", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_RetentionDays
        {
            get { return getInt("gs_RetentionDays"); }
            set { setValue("gs_RetentionDays", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_NonSelectedStatusReadSchedule
        {
            get { return getInt("gs_NonSelectedStatusReadSchedule"); }
            set { setValue("gs_NonSelectedStatusReadSchedule", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_UpdatePropertiesSucceeded
        {
            get { return getBool("gs_UpdatePropertiesSucceeded"); }
            set { setValue("gs_UpdatePropertiesSucceeded", value.ToString(), typeof(bool)); }
        }

        public string gs_CurrentOffering
        {
            get { return getValue("gs_CurrentOffering"); }
            set { setValue("gs_CurrentOffering", value, typeof(string)); }
        }

        public Guid gs_PreviousAssetMgrCompanyGUID
        {
            get { return getGuid("gs_PreviousAssetMgrCompanyGUID"); }
            set { setValue("gs_PreviousAssetMgrCompanyGUID", value.ToString(), typeof(Guid)); }
        }

        public string gs_OfferingVersion
        {
            get { return getValue("gs_OfferingVersion"); }
            set { setValue("gs_OfferingVersion", value, typeof(string)); }
        }

        public bool gs_AccountMoved
        {
            get { return getBool("gs_AccountMoved"); }
            set { setValue("gs_AccountMoved", value.ToString(), typeof(bool)); }
        }

        public bool gs_brandingUpdate
        {
            get { return getBool("gs_brandingUpdate"); }
            set { setValue("gs_brandingUpdate", value.ToString(), typeof(bool)); }
        }

        public int gs_LastSearchSettings
        {
            get { return getInt("gs_LastSearchSettings"); }
            set { setValue("gs_LastSearchSettings", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_isFIPSEnabled
        {
            get { return getBool("gs_isFIPSEnabled"); }
            set { setValue("gs_isFIPSEnabled", value.ToString(), typeof(bool)); }
        }

        public bool gs_IsAndroidEnabled
        {
            get { return getBool("gs_IsAndroidEnabled"); }
            set { setValue("gs_IsAndroidEnabled", value.ToString(), typeof(bool)); }
        }

        public int gs_AndroidPackageChunkSizeInBytes
        {
            get { return getInt("gs_AndroidPackageChunkSizeInBytes"); }
        }

        public int gs_Certprovider
        {
            get { return getInt("gs_Certprovider"); }
            set { setValue("gs_Certprovider", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public int gs_AndroidPackageServerConfiguredRetryCount
        {
            get { return getInt("gs_AndroidPackageServerConfiguredRetryCount"); }
        }

        public string gs_DefaultDeviceUserName
        {
            get { return getValue("gs_DefaultDeviceUserName"); }
        }

        public string gs_DefaultDevicePassword
        {
            get { return getValue("gs_DefaultDevicePassword"); }
        }

        public string gs_EmptyString
        {
            get { return getValue("gs_EmptyString"); }
        }

        public bool gs_IsSessionTimeoutEnabled
        {
            get { return getBool("gs_IsSessionTimeoutEnabled"); }
            set { setValue("gs_IsSessionTimeoutEnabled", value.ToString(), typeof(bool)); }
        }

        public bool gs_GroupLevelPermissions
        {
            get { return getBool("gs_GroupLevelPermissions"); }
            set { setValue("gs_GroupLevelPermissions", value.ToString(), typeof(bool)); }
        }

        public string gs_DFDCertificatePasswordRoot
        {
            get { return getValue("gs_DFDCertificatePasswordRoot"); }
        }

        public SecureString gs_DFDCertificateCodewordX509
        {
            get { return getSecure("gs_DFDCertificateCodewordX509"); }
        }

        public bool gs_IsCloudEnabled
        {
            get { return getBool("gs_IsCloudEnabled"); }
            set { setValue("gs_IsCloudEnabled", value.ToString(), typeof(bool)); }
        }

        public bool gs_IsUserDisabled
        {
            get { return getBool("gs_IsUserDisabled"); }
            set { setValue("gs_IsUserDisabled", value.ToString(), typeof(bool)); }
        }

        public int gs_DefaultDeviceSpeed
        {
            get { return getInt("gs_DefaultDeviceSpeed"); }
        }

        public string gs_certauthentication
        {
            get { return getValue("gs_certauthentication"); }
            set { setValue("gs_certauthentication", value, typeof(string)); }
        }

        public string gs_GrandType
        {
            get { return getValue("gs_GrandType"); }
            set { setValue("gs_GrandType", value, typeof(string)); }
        }

        public string gs_ClientID
        {
            get { return getValue("gs_ClientID"); }
            set { setValue("gs_ClientID", value, typeof(string)); }
        }

        public string gs_ClientSecret
        {
            get { return getValue("gs_ClientSecret"); }
            set { setValue("gs_ClientSecret", value, typeof(string)); }
        }

        public string gs_simlessExternalActivationCb
        {
            get { return getValue("gs_simlessExternalActivationCb"); }
        }

        public int gs_DRAExport_PrinterStatusReadTimeCheck
        {
            get { return getInt("gs_DRAExport_PrinterStatusReadTimeCheck"); }
        }

        public bool gs_DRANotification_Status_Confirmation
        {
            get { return getBool("gs_DRANotification_Status_Confirmation"); }
        }

        public SecureString gs_XRSCertificateCodewordX509
        {
            get { return getSecure("gs_XRSCertificateCodewordX509"); }
        }

        public bool gs_FirmwareUpgradeWindowEnabled
        {
            get { return getBool("gs_FirmwareUpgradeWindowEnabled"); }
            set { setValue("gs_FirmwareUpgradeWindowEnabled", value.ToString(), typeof(bool)); }
        }

        public DateTime gs_FirmwareUpgradeWindowStartTime
        {
            get { return getDateTime("gs_FirmwareUpgradeWindowStartTime"); }
            set { setValue("gs_FirmwareUpgradeWindowStartTime", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_FirmwareUpgradeWindowEndTime
        {
            get { return getDateTime("gs_FirmwareUpgradeWindowEndTime"); }
            set { setValue("gs_FirmwareUpgradeWindowEndTime", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public int gs_AppStatus
        {
            get { return getInt("gs_AppStatus"); }
            set { setValue("gs_AppStatus", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public string gs_stopWatchStartTime
        {
            get { return getValue("gs_stopWatchStartTime"); }
            set { setValue("gs_stopWatchStartTime", value, typeof(string)); }
        }

        public string gs_instanceID
        {
            get { return getValue("gs_instanceID"); }
            set { setValue("gs_instanceID", value, typeof(string)); }
        }

        public DateTime gs_disablementTime
        {
            get { return getDateTime("gs_disablementTime"); }
            set { setValue("gs_disablementTime", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public string gs_stopWatchElapsedTime
        {
            get { return getValue("gs_stopWatchElapsedTime"); }
            set { setValue("gs_stopWatchElapsedTime", value, typeof(string)); }
        }

        public string gs_CypherType
        {
            get { return getValue("gs_CypherType"); }
            set { setValue("gs_CypherType", value, typeof(string)); }
        }

        public string gs_SoftwareUpgradeManifestURL
        {
            get { return getValue("gs_SoftwareUpgradeManifestURL"); }
        }

        public bool gs_FirmwareAssessmentEnabled
        {
            get { return getBool("gs_FirmwareAssessmentEnabled"); }
            set { setValue("gs_FirmwareAssessmentEnabled", value.ToString(), typeof(bool)); }
        }

        public bool gs_AutoUpgradeFeatureEnabled
        {
            get { return getBool("gs_AutoUpgradeFeatureEnabled"); }
            set { setValue("gs_AutoUpgradeFeatureEnabled", value.ToString(), typeof(bool)); }
        }

        public bool gs_AutoUpgradeRegistration
        {
            get { return getBool("gs_AutoUpgradeRegistration"); }
            set { setValue("gs_AutoUpgradeRegistration", value.ToString(), typeof(bool)); }
        }

        public bool gs_AutoUpgradeIsRegistered
        {
            get { return getBool("gs_AutoUpgradeIsRegistered"); }
            set { setValue("gs_AutoUpgradeIsRegistered", value.ToString(), typeof(bool)); }
        }

        public string gs_AutoUpgradeServiceUrl
        {
            get { return getValue("gs_AutoUpgradeServiceUrl"); }
            set { setValue("gs_AutoUpgradeServiceUrl", value, typeof(string)); }
        }

        public string gs_AutoUpgradeHostKey
        {
            get { return getValue("gs_AutoUpgradeHostKey"); }
            set { setValue("gs_AutoUpgradeHostKey", value, typeof(string)); }
        }

        public string gs_AutoUpgradeProductCode
        {
            get { return getValue("gs_AutoUpgradeProductCode"); }
            set { setValue("gs_AutoUpgradeProductCode", value, typeof(string)); }
        }

        public bool gs_AutoUpgradeUpdateAvailable
        {
            get { return getBool("gs_AutoUpgradeUpdateAvailable"); }
            set { setValue("gs_AutoUpgradeUpdateAvailable", value.ToString(), typeof(bool)); }
        }

        public DateTime gs_AutoUpgradeLastCheck
        {
            get { return getDateTime("gs_AutoUpgradeLastCheck"); }
            set { setValue("gs_AutoUpgradeLastCheck", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public DateTime gs_AutoUpgradeLastUpgrade
        {
            get { return getDateTime("gs_AutoUpgradeLastUpgrade"); }
            set { setValue("gs_AutoUpgradeLastUpgrade", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public int gs_AutoUpgradeUpdateInstallDelay
        {
            get { return getInt("gs_AutoUpgradeUpdateInstallDelay"); }
            set { setValue("gs_AutoUpgradeUpdateInstallDelay", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public bool gs_AutoUpgradeMailNotification
        {
            get { return getBool("gs_AutoUpgradeMailNotification"); }
            set { setValue("gs_AutoUpgradeMailNotification", value.ToString(), typeof(bool)); }
        }

        public string gs_AutoUpgradeUpgradeLocation
        {
            get { return getValue("gs_AutoUpgradeUpgradeLocation"); }
            set { setValue("gs_AutoUpgradeUpgradeLocation", value, typeof(string)); }
        }

        public string gs_AutoUpgradeUpgradeManagerName
        {
            get { return getValue("gs_AutoUpgradeUpgradeManagerName"); }
            set { setValue("gs_AutoUpgradeUpgradeManagerName", value, typeof(string)); }
        }

        public string gs_AutoUpgradeContainerUrl
        {
            get { return getValue("gs_AutoUpgradeContainerUrl"); }
            set { setValue("gs_AutoUpgradeContainerUrl", value, typeof(string)); }
        }

        public DateTime gs_AutoUpgradeLastRegistration
        {
            get { return getDateTime("gs_AutoUpgradeLastRegistration"); }
            set { setValue("gs_AutoUpgradeLastRegistration", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }

        public int gs_AutoUpgradeRegistrationInterval
        {
            get { return getInt("gs_AutoUpgradeRegistrationInterval"); }
            set { setValue("gs_AutoUpgradeRegistrationInterval", value.ToString(CultureInfo.InvariantCulture), typeof(int)); }
        }

        public long gs_powerUsageSelectedDay
        {
            get { return getLong("gs_powerUsageSelectedDay"); }
            set { setValue("gs_powerUsageSelectedDay", value.ToString(CultureInfo.InvariantCulture), typeof(long)); }
        }

        public bool gs_xpsasTrackingEnabled
        {
            get { return getBool("gs_xpsasTrackingEnabled"); }
        }

        public string gs_InCommonBaseURL
        {
            get { return getValue("gs_InCommonBaseURL"); }
        }

        public string gs_InCommonCustomerURI
        {
            get { return getValue("gs_InCommonCustomerURI"); }
        }

        public string gs_AnnouncementMessage
        {
            get { return getValue("gs_AnnouncementMessage"); }
        }

        public bool gs_ShowAnnouncement
        {
            get { return getBool("gs_ShowAnnouncement"); }
        }

        public bool gs_pluginDataRetrievalEnabled
        {
            get { return getBool("gs_pluginDataRetrievalEnabled"); }
            set { setValue("gs_pluginDataRetrievalEnabled", value.ToString(), typeof(bool)); }
        }

        public bool gs_CustomJobImportDirectory
        {
            get { return getBool("gs_CustomJobImportDirectory"); }
            set { setValue("gs_CustomJobImportDirectory", value.ToString(), typeof(bool)); }
        }

        public string gs_XMPSSecurityEventMonitoringURL
        {
            get { return getValue("gs_XMPSSecurityEventMonitoringURL"); }
        }

        public DateTime gs_SecurityDashBoardPolicyLastRunDate
        {
            get { return getDateTime("gs_SecurityDashBoardPolicyLastRunDate"); }
            set { setValue("gs_SecurityDashBoardPolicyLastRunDate", value.ToString("o", CultureInfo.InvariantCulture), typeof(DateTime)); }
        }
    }

    /// <summary>
    /// A global setting that was written: its name, new value and previous value.
    /// </summary>
    public class SettingChangedEventArgs : EventArgs
    {
        public SettingChangedEventArgs(string name, object currentValue, object previousValue)
        {
            Name = name;
            CurrentValue = currentValue;
            PreviousValue = previousValue;
        }

        public string Name { get; private set; }
        public object CurrentValue { get; private set; }
        public object PreviousValue { get; private set; }
    }
}
