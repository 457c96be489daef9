using System;
using System.Text;
using MimeZo.Services.API.Client;
using Microsoft.Practices.Unity;
using Unity;
using System.Transactions;
using System.EnterpriseServices;
using System.Diagnostics;
using Obrefen.DotNetLib.Data;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The COM+ attribute asks for a transaction at ReadCommitted isolation, which only takes
    /// effect when the class runs as a serviced component.
    /// </summary>
    [Transaction(TransactionOption.Required, Isolation = TransactionIsolationLevel.ReadCommitted)]
    public class Base : IBase
    {
		/// <summary>
		/// The language defaults to "en" and is kept per instance. LangObject, in contrast, is
		/// shared through GS.
		/// </summary>
		private string                     m_langID = "en";
        private IGlobalSettings            m_GS;
        private Discovery.CXrxDeviceInfo m_deviceInfo;
        protected StringBuilder hx = new StringBuilder();

        public MimeZo.Services.API.Client.Constants.LogSource logSource;

        private ApplicationEntitlement m_AppEnt = null;

        [Obsolete("Don't use Base(); use Base( GlobalSettings GS ) instead")]
        public Base()
        {
            m_GS = GlobalSettings.getInstance();

            m_AppEnt = ApplicationEntitlement.getInstance();
        }

        /// <summary>
        /// A null argument falls back to the GlobalSettings singleton, so GS is never null after
        /// this constructor.
        /// </summary>
        public Base(IGlobalSettings GS)
        {
            if (GS == null)
                m_GS = GlobalSettings.getInstance();
            else
                m_GS = GS;

            m_AppEnt = ApplicationEntitlement.getInstance();
        }
        
        //// For CWW SDK Order Manager ONLY (and who knows, if they ever decide to do more than store variables 
        //// that can't possibly require any of the base class global settings stuff)
        public Base(bool unitTestOverride)
        {
        }

        public ApplicationEntitlement AppCapabilities
        {
            get { return m_AppEnt; }
        }

        #region Properties

        public IGlobalSettings GS
        {
            get { return m_GS; }
            set { m_GS = value; }
        }
        public string Dsn
        {
            get { return GS.Dsn; }
        }
        public string DiscoDsn
        {
            get { return GS.DiscoDsn; }
        }
        public LanguageDictionary LangObject
        {
            get { return GS.LangObject; }
            // Writes through to the settings object, so it changes the dictionary for every holder
            // of the same GS.
            set { GS.LangObject = value; }
        }
        public string LangID
        {
            get { return m_langID; }
            set { m_langID = value; }
        }
        /// <summary>
        /// Loaded on first read and cached. A set value, including null, replaces the cache; null
        /// triggers a reload on the next read.
        /// </summary>
        public Discovery.CXrxDeviceInfo DeviceInfo
        {
            get
            {
                if (m_deviceInfo == null)
                {
                    m_deviceInfo = Common.getDeviceInfo(GS);
                }
                return m_deviceInfo;
            }
            set { m_deviceInfo = value; }
        }
        public ErrorLog Logger
        {
            get { return ErrorLog.getInstance(); }
        }
        public ErrorLog VerboseLogger
        {
            get { return ErrorLog.getVerboseInstance(); }
        }
        public bool CWWPro
        {
            get { return GS.CWWPro; }
        }

        public bool Verbose
        {
            get { return GS.Verbose; }
        }

        /// <summary>
        /// Backed by a static field, so a set affects every Base instance.
        /// </summary>
        public TraceSwitch AppTraceSwitch
        {
            get { return m_traceLevel; }
            set { m_traceLevel = value; }
        }
    #endregion Properties

        #region Static methods
        public static string LocalServerDNSName
        {
            get { return Common.getLocalServerDNSName(); }
        }
        public static string LocalServerIPAddress
        {
            get { return Common.getLocalServerIPAddress(); }
        }

        #endregion Static methods


        public static TraceSwitch m_traceLevel = new TraceSwitch("CwwTraceSwitch", "Controls trace logging levels for all CWW classes");

        public string getString(string enumName)
        {
            return LangObject.getString(LangID, enumName);
        }

        /// <summary>
        /// Reads and writes the shared container in Common, so a set replaces it process-wide.
        /// </summary>
        protected IUnityContainer UnityContainer
        {
            get { return Common.UnityContainer; }
            set { Common.UnityContainer = value; }
        }

        protected string getDBString(IDataReader dReader, string column)
        {
            return Common.getDBString(dReader, column);
        }
        protected string getDBStringEmpty(IDataReader dReader, string column)
        {
            return Common.getDBStringEmpty(dReader, column);
        }

        protected int getDBInt32(IDataReader dReader, string column)
        {
            return Common.getDBInt32(dReader, column);
        }

        protected int getDBInt32(IDataReader dReader, string column, int i32NullValue)
        {
            return Common.getDBInt32(dReader, column, i32NullValue);
        }

        protected long getDBInt64(IDataReader dReader, string column)
        {
            return Common.getDBInt64(dReader, column);
        }

        protected DateTime getDBDateTime(IDataReader dReader, string column)
        {
            return Common.getDBDateTime(dReader, column);
        }

        protected DateTime? getNullableDBDateTime(IDataReader dReader, string column)
        {
            return Common.getNullableDBDateTime(dReader, column);
        }

        protected long? getNullableDBInt64(IDataReader dReader, string column)
        {
            return Common.getNullableDBInt64(dReader, column);
        }

        protected bool getDBBit(IDataReader dReader, string column)
        {
            return Common.getDBBit(dReader, column);
        }

        protected static bool GetDBBit(IDataReader dReader, string column)
        {
            return Common.getDBBit(dReader, column);
        }

        protected int getDBTinyInt(IDataReader dReader, string column)
        {
            return Common.getDBTinyInt(dReader, column);
        }

        protected int getDBTinyInt(IDataReader dReader, string column, int i32NullValue)
        {
            return Common.getDBTinyInt(dReader, column, i32NullValue);
        }

        protected string getGuid(IDataReader dReader, string column)
        {
            return Common.getGuid(dReader, column);
        }

        public bool isBlackout()
        {
            return Common.isBlackout(GS);
        }

        protected string getIPXAddressString(string ipxNetwork, string ipxAddress)
        {
            return Common.getIPXAddressString(ipxNetwork, ipxAddress);
        }

        public string GetPortTypeNames(Obrefen.DotNetLib.Print.PortType enumPortType, string LangID)
        {
            return Common.GetPortTypeNames(enumPortType, LangObject, LangID);
        }

        public string getEnabledCustomColumns()
        {
            return Common.getEnabledCustomColumns(GS);
        }

        public string getDisabledCustomColumns()
        {
            return Common.getDisabledCustomColumns(GS);
        }

        public Obrefen.Scheduler.BradaVia getScheduler()
        {
            return Common.getScheduler(GS);
        }

        public string getMarkerUnitString(string LangID, int markerUnit)
        {
            return Common.getMarkerUnitString(LangObject, LangID, markerUnit);
        }

        public string GetSeverityLevelString(string LangID, int severityLevel)
        {
            return Common.GetSeverityLevelString(LangObject, LangID, severityLevel);
        }

        public string getGroupName(string LangID, int iCurrentGroupID, bool blComplete)
        {
            return Common.getGroupName(LangObject, LangID, iCurrentGroupID, blComplete, GS);
        }
        public string getAppNamebyID(string LangID, int iCurrentAppID)
        {
            return Common.getAppNamebyID(LangObject,LangID, iCurrentAppID, GS );
        }
        public string getGroupComment(string LangID, int currentGroupID)
        {
            return Common.getGroupComment(LangObject, LangID, currentGroupID, GS);
        }

        public static string formatCanonicalDate(DateTime inDate)
        {
            return Common.formatCanonicalDate(inDate);
        }
    }
}
