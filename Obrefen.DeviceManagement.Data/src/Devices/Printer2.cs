using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Obrefen.DeviceManagement.Data.Devices
{
	/// <summary>
        /// DAL class that provides ORM for [Printer2] table. Uses ADO.Net 4.0
        /// </summary>
    [DataContract(Name = "_DataPrinter2")]
	[Serializable()]
    public class Printer2 : IPrinter2
    {
        #region Fields
	    /// <summary>
	    /// Set by the property setters whenever a value actually differs, and never cleared. Save
	    /// checks it before writing anything. Loading from the database writes the fields directly,
	    /// so a freshly loaded record starts unchanged.
	    /// </summary>
	    protected bool _Changed;

	    /// <summary>
	    /// True until a database read finds a row for this record. Save does not consult it,
	    /// because SaveToDB decides between insert and update against the table itself.
	    /// </summary>
	    protected bool _IsNew = true;
	    
	    // Fields with their default values.
	
	    protected int _p2_printerID = -1;	
        /// <summary>
        /// A value of -1 on a numeric field means no value was read. SetFromDataReader leaves a
        /// field at -1 when its column is NULL, and SaveToDB writes the -1 back rather than NULL.
        /// </summary>
        protected int _p2_discoveryProtocol = -1;	
        protected int _p2_IPAddressSource = -1;	
        protected long _p2_largePageCount = -1;	
        protected int _p2_largePageCountUnit = -1;	
        protected long _p2_largePageCountMono = -1;	
        protected int _p2_largePageCountMonoUnit = -1;	
        protected long _p2_largePageCountColor = -1;	
        protected int _p2_largePageCountColorUnit = -1;	
        protected long _p2_largeCopyCountMono = -1;	
        protected int _p2_largeCopyCountMonoUnit = -1;	
        protected long _p2_largeCopyCountColor = -1;	
        protected int _p2_largeCopyCountColorUnit = -1;	
        protected long _p2_largePrintCountMono = -1;	
        protected int _p2_largePrintCountMonoUnit = -1;	
        protected long _p2_largePrintCountColor = -1;	
        protected int _p2_largePrintCountColorUnit = -1;	
        protected long _p2_largeAnalogFaxCount = -1;	
        protected int _p2_largeAnalogFaxCountUnit = -1;	
        protected int _p2_DayLightSavingsValue = -1;	
        protected int _p2_DevUNCOffsetEnum = -1;	
        protected long _p2_suppliesStatusMask = -1;	
        protected int _p2_sslEnabled = -1;	
        protected long _p2_SheetCount = -1;	
        protected int _p2_SheetCountUnit = -1;	
        protected long _p2_FaxImpressions = -1;	
        protected int _p2_FaxImpressionsUnit = -1;	
        protected long _p2_FaxImagesReceived = -1;	
        protected int _p2_FaxImagesReceivedUnit = -1;	
        protected long _p2_EmbeddedFaxImpressions = -1;	
        protected int _p2_EmbeddedFaxImpressionsUnit = -1;	
        protected long _p2_EmbeddedFaxImagesReceived = -1;	
        protected int _p2_EmbeddedFaxImagesReceivedUnit = -1;	
        protected long _p2_EmbeddedFax2SidedSheets = -1;	
        protected int _p2_EmbeddedFax2SidedSheetsUnit = -1;	
        protected long _p2_ServerFaxImagesReceived = -1;	
        protected int _p2_ServerFaxImagesReceivedUnit = -1;	
        protected long _p2_ServerFaxImpressions = -1;	
        protected int _p2_ServerFaxImpressionsUnit = -1;	
        protected long _p2_InternetFaxImagesReceived = -1;	
        protected int _p2_InternetFaxImagesReceivedUnit = -1;	
        protected long _p2_InternetFaxImpressions = -1;	
        protected int _p2_InternetFaxImpressionsUnit = -1;	
        protected long _p2_ScannedImagesStored = -1;	
        protected int _p2_ScannedImagesStoredUnit = -1;	
        /// <summary>
        /// SetFromDataReader keeps the empty string when the column is NULL, so empty and NULL both
        /// load as "".
        /// </summary>
        protected string _p2_IPv4 = "";	// will default to "" unless set otherwise.
        	
        protected string _p2_IPv6 = "";	// will default to "" unless set otherwise.
        	
        protected string _p2_LastKnownIPv6 = "";	// will default to "" unless set otherwise.
        	
        protected int _p2_IPv6Prefix = -1;	
        protected string _p2_IPv6NetworkAddress = "";	// will default to "" unless set otherwise.
        	
        protected int _p2_firmWareUpgradeEnabled = -1;	
        protected bool _p2_IPv6AddressChanged = false;	// will default to false unless set otherwise.
        
        /// <summary>
        /// Left at DateTime.MinValue unless a row supplies a value. SaveToDB raises anything at or
        /// below the SQL datetime minimum to that minimum before writing.
        /// </summary>
        protected DateTime _p2_DetailedMeterReadDate; 	
        protected bool _p2_EipEnabled = false;	// will default to false unless set otherwise.
        
        /// <summary>
        /// The double fields use -1 for "not read", like the integer fields. The setter compares
        /// with Equals, so setting NaN again does not count as a change.
        /// </summary>
        protected double _p2_ChargebackPriceMono = -1;	
        protected double _p2_ChargebackPriceColor = -1;	
        protected long _p2_CartridgesUsedCyanCount = -1;	
        protected int _p2_CartridgesUsedCyanUnits = -1;	
        protected long _p2_CartridgesUsedMagentaCount = -1;	
        protected int _p2_CartridgesUsedMagentaUnits = -1;	
        protected long _p2_CartridgesUsedYellowCount = -1;	
        protected int _p2_CartridgesUsedYellowUnits = -1;	
        protected long _p2_CartridgesUsedBlackCount = -1;	
        protected int _p2_CartridgesUsedBlackUnits = -1;	
        protected long _p2_ImpressionsBelowSet = -1;	
        protected int _p2_ImpressionsBelowSetUnits = -1;	
        protected string _p2_ImpressionsBelowSetDescription = "";	// will default to "" unless set otherwise.
        	
        protected long _p2_Meter1 = -1;	
        protected int _p2_Meter1Unit = -1;	
        protected long _p2_Meter2 = -1;	
        protected int _p2_Meter2Unit = -1;	
        protected long _p2_Meter3 = -1;	
        protected int _p2_Meter3Unit = -1;	
        protected long _p2_Meter4 = -1;	
        protected int _p2_Meter4Unit = -1;	
        protected long _p2_ThreeTieredBlackPlusColorLevel1Meter = -1;	
        protected int _p2_ThreeTieredBlackPlusColorLevel1MeterUnit = -1;	
        protected long _p2_ThreeTieredColorLevel2Meter = -1;	
        protected int _p2_ThreeTieredColorLevel2MeterUnit = -1;	
        protected long _p2_ThreeTieredColorLevel3Meter = -1;	
        protected int _p2_ThreeTieredColorLevel3MeterUnit = -1;	
        protected long _p2_ThreeTieredLevel1Meter = -1;	
        protected int _p2_ThreeTieredLevel1MeterUnit = -1;	
        protected long _p2_ThreeTieredLevel2Meter = -1;	
        protected int _p2_ThreeTieredLevel2MeterUnit = -1;	
        protected long _p2_ThreeTieredLevel3Meter = -1;	
        protected int _p2_ThreeTieredLevel3MeterUnit = -1;	
        protected int _p2_PrintPolicyPlanID = -1;	
        protected bool _p2_DnsReverseLookupSucceeded = false;	// will default to false unless set otherwise.
        protected bool _p2_PrinterRecValue = false;	
        protected bool _p2_PrintPolicyPlanUseDefault = false;	// will default to false unless set otherwise.
        protected long _p2_AreaCoveragePercentageCyan = -1;	
        protected long _p2_AreaCoveragePercentageMagenta = -1;	
        protected long _p2_AreaCoveragePercentageYellow = -1;	
        protected long _p2_AreaCoveragePercentageBlack = -1;	
        protected int _p2_RemoteConsolePanelValue = -1;
        protected int _p2_cloneFileEnabled = -1;
        protected bool _p2_IsAndroidDeviceConnected = false;
        protected string _p2_AndroidSoftwareLevel = string.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public Printer2()
        {            
        }

        /// <summary>
        /// Primary Key constructor
        /// </summary>
        public Printer2(int p2_printerid)
        {
            // The row is read right away. If no row has this key, IsNew stays true and every other
            // field keeps its default, and _Changed stays false. Save then does nothing until a
            // property is set to a different value.
            _p2_printerID = p2_printerid;
            LoadFromDB();
        }

        # endregion Constructors

        #region Public Properties

        /// <summary>
        /// Gets whether this instance is a new record.
        /// </summary>
        [DataMember]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
        /// <summary>
        /// Changing the key through this setter marks the record changed. SaveToDB then inserts or
        /// updates under the new key and leaves any row stored under the old key as it is.
        /// </summary>
        [DataMember]
        public virtual int p2_printerID
        {
            get { return _p2_printerID;}
            // The |= keeps the flag true once any property has differed. Setting a value back to
            // what it was does not clear it.
            set { _Changed |= !value.Equals(_p2_printerID); _p2_printerID = value;}
        }
        [DataMember]
        public virtual int p2_discoveryProtocol
        {
            get { return _p2_discoveryProtocol;}
            set { _Changed |= !value.Equals(_p2_discoveryProtocol); _p2_discoveryProtocol = value;}
        }
        [DataMember]
        public virtual int p2_IPAddressSource
        {
            get { return _p2_IPAddressSource;}
            set { _Changed |= !value.Equals(_p2_IPAddressSource); _p2_IPAddressSource = value;}
        }
        [DataMember]
        public virtual long p2_largePageCount
        {
            get { return _p2_largePageCount;}
            set { _Changed |= !value.Equals(_p2_largePageCount); _p2_largePageCount = value;}
        }
        [DataMember]
        public virtual int p2_largePageCountUnit
        {
            get { return _p2_largePageCountUnit;}
            set { _Changed |= !value.Equals(_p2_largePageCountUnit); _p2_largePageCountUnit = value;}
        }
        [DataMember]
        public virtual long p2_largePageCountMono
        {
            get { return _p2_largePageCountMono;}
            set { _Changed |= !value.Equals(_p2_largePageCountMono); _p2_largePageCountMono = value;}
        }
        [DataMember]
        public virtual int p2_largePageCountMonoUnit
        {
            get { return _p2_largePageCountMonoUnit;}
            set { _Changed |= !value.Equals(_p2_largePageCountMonoUnit); _p2_largePageCountMonoUnit = value;}
        }
        [DataMember]
        public virtual long p2_largePageCountColor
        {
            get { return _p2_largePageCountColor;}
            set { _Changed |= !value.Equals(_p2_largePageCountColor); _p2_largePageCountColor = value;}
        }
        [DataMember]
        public virtual int p2_largePageCountColorUnit
        {
            get { return _p2_largePageCountColorUnit;}
            set { _Changed |= !value.Equals(_p2_largePageCountColorUnit); _p2_largePageCountColorUnit = value;}
        }
        [DataMember]
        public virtual long p2_largeCopyCountMono
        {
            get { return _p2_largeCopyCountMono;}
            set { _Changed |= !value.Equals(_p2_largeCopyCountMono); _p2_largeCopyCountMono = value;}
        }
        [DataMember]
        public virtual int p2_largeCopyCountMonoUnit
        {
            get { return _p2_largeCopyCountMonoUnit;}
            set { _Changed |= !value.Equals(_p2_largeCopyCountMonoUnit); _p2_largeCopyCountMonoUnit = value;}
        }
        [DataMember]
        public virtual long p2_largeCopyCountColor
        {
            get { return _p2_largeCopyCountColor;}
            set { _Changed |= !value.Equals(_p2_largeCopyCountColor); _p2_largeCopyCountColor = value;}
        }
        [DataMember]
        public virtual int p2_largeCopyCountColorUnit
        {
            get { return _p2_largeCopyCountColorUnit;}
            set { _Changed |= !value.Equals(_p2_largeCopyCountColorUnit); _p2_largeCopyCountColorUnit = value;}
        }
        [DataMember]
        public virtual long p2_largePrintCountMono
        {
            get { return _p2_largePrintCountMono;}
            set { _Changed |= !value.Equals(_p2_largePrintCountMono); _p2_largePrintCountMono = value;}
        }
        [DataMember]
        public virtual int p2_largePrintCountMonoUnit
        {
            get { return _p2_largePrintCountMonoUnit;}
            set { _Changed |= !value.Equals(_p2_largePrintCountMonoUnit); _p2_largePrintCountMonoUnit = value;}
        }
        [DataMember]
        public virtual long p2_largePrintCountColor
        {
            get { return _p2_largePrintCountColor;}
            set { _Changed |= !value.Equals(_p2_largePrintCountColor); _p2_largePrintCountColor = value;}
        }
        [DataMember]
        public virtual int p2_largePrintCountColorUnit
        {
            get { return _p2_largePrintCountColorUnit;}
            set { _Changed |= !value.Equals(_p2_largePrintCountColorUnit); _p2_largePrintCountColorUnit = value;}
        }
        [DataMember]
        public virtual long p2_largeAnalogFaxCount
        {
            get { return _p2_largeAnalogFaxCount;}
            set { _Changed |= !value.Equals(_p2_largeAnalogFaxCount); _p2_largeAnalogFaxCount = value;}
        }
        [DataMember]
        public virtual int p2_largeAnalogFaxCountUnit
        {
            get { return _p2_largeAnalogFaxCountUnit;}
            set { _Changed |= !value.Equals(_p2_largeAnalogFaxCountUnit); _p2_largeAnalogFaxCountUnit = value;}
        }
        [DataMember]
        public virtual int p2_DayLightSavingsValue
        {
            get { return _p2_DayLightSavingsValue;}
            set { _Changed |= !value.Equals(_p2_DayLightSavingsValue); _p2_DayLightSavingsValue = value;}
        }
        [DataMember]
        public virtual int p2_DevUNCOffsetEnum
        {
            get { return _p2_DevUNCOffsetEnum;}
            set { _Changed |= !value.Equals(_p2_DevUNCOffsetEnum); _p2_DevUNCOffsetEnum = value;}
        }
        [DataMember]
        public virtual long p2_suppliesStatusMask
        {
            get { return _p2_suppliesStatusMask;}
            set { _Changed |= !value.Equals(_p2_suppliesStatusMask); _p2_suppliesStatusMask = value;}
        }
        [DataMember]
        public virtual int p2_sslEnabled
        {
            get { return _p2_sslEnabled;}
            set { _Changed |= !value.Equals(_p2_sslEnabled); _p2_sslEnabled = value;}
        }
        [DataMember]
        public virtual long p2_SheetCount
        {
            get { return _p2_SheetCount;}
            set { _Changed |= !value.Equals(_p2_SheetCount); _p2_SheetCount = value;}
        }
        [DataMember]
        public virtual int p2_SheetCountUnit
        {
            get { return _p2_SheetCountUnit;}
            set { _Changed |= !value.Equals(_p2_SheetCountUnit); _p2_SheetCountUnit = value;}
        }
        [DataMember]
        public virtual long p2_FaxImpressions
        {
            get { return _p2_FaxImpressions;}
            set { _Changed |= !value.Equals(_p2_FaxImpressions); _p2_FaxImpressions = value;}
        }
        protected long _p2_ColorFaxImpressions = -1;
        [DataMember]
        public virtual long p2_ColorFaxImpressions
        {
            get { return _p2_ColorFaxImpressions;}
            set { _Changed |= !value.Equals(_p2_ColorFaxImpressions); _p2_ColorFaxImpressions = value;}
        }
        protected long _p2_BlackFaxImpressions = -1;
        [DataMember]
        public virtual long p2_BlackFaxImpressions
        {
            get { return _p2_BlackFaxImpressions;}
            set { _Changed |= !value.Equals(_p2_BlackFaxImpressions); _p2_BlackFaxImpressions = value;}
        }
        protected bool _p2_AllwaysRecommendPrinter = false;
        [DataMember]
        public virtual bool p2_AllwaysRecommendPrinter
        {
            get { return _p2_AllwaysRecommendPrinter;}
            set { _Changed |= !value.Equals(_p2_AllwaysRecommendPrinter); _p2_AllwaysRecommendPrinter = value;}
        }
        [DataMember]
        public virtual int p2_FaxImpressionsUnit
        {
            get { return _p2_FaxImpressionsUnit;}
            set { _Changed |= !value.Equals(_p2_FaxImpressionsUnit); _p2_FaxImpressionsUnit = value;}
        }
        [DataMember]
        public virtual long p2_FaxImagesReceived
        {
            get { return _p2_FaxImagesReceived;}
            set { _Changed |= !value.Equals(_p2_FaxImagesReceived); _p2_FaxImagesReceived = value;}
        }
        [DataMember]
        public virtual int p2_FaxImagesReceivedUnit
        {
            get { return _p2_FaxImagesReceivedUnit;}
            set { _Changed |= !value.Equals(_p2_FaxImagesReceivedUnit); _p2_FaxImagesReceivedUnit = value;}
        }
        [DataMember]
        public virtual long p2_EmbeddedFaxImpressions
        {
            get { return _p2_EmbeddedFaxImpressions;}
            set { _Changed |= !value.Equals(_p2_EmbeddedFaxImpressions); _p2_EmbeddedFaxImpressions = value;}
        }
        [DataMember]
        public virtual int p2_EmbeddedFaxImpressionsUnit
        {
            get { return _p2_EmbeddedFaxImpressionsUnit;}
            set { _Changed |= !value.Equals(_p2_EmbeddedFaxImpressionsUnit); _p2_EmbeddedFaxImpressionsUnit = value;}
        }
        [DataMember]
        public virtual long p2_EmbeddedFaxImagesReceived
        {
            get { return _p2_EmbeddedFaxImagesReceived;}
            set { _Changed |= !value.Equals(_p2_EmbeddedFaxImagesReceived); _p2_EmbeddedFaxImagesReceived = value;}
        }
        [DataMember]
        public virtual int p2_EmbeddedFaxImagesReceivedUnit
        {
            get { return _p2_EmbeddedFaxImagesReceivedUnit;}
            set { _Changed |= !value.Equals(_p2_EmbeddedFaxImagesReceivedUnit); _p2_EmbeddedFaxImagesReceivedUnit = value;}
        }
        [DataMember]
        public virtual long p2_EmbeddedFax2SidedSheets
        {
            get { return _p2_EmbeddedFax2SidedSheets;}
            set { _Changed |= !value.Equals(_p2_EmbeddedFax2SidedSheets); _p2_EmbeddedFax2SidedSheets = value;}
        }
        [DataMember]
        public virtual int p2_EmbeddedFax2SidedSheetsUnit
        {
            get { return _p2_EmbeddedFax2SidedSheetsUnit;}
            set { _Changed |= !value.Equals(_p2_EmbeddedFax2SidedSheetsUnit); _p2_EmbeddedFax2SidedSheetsUnit = value;}
        }
        [DataMember]
        public virtual long p2_ServerFaxImagesReceived
        {
            get { return _p2_ServerFaxImagesReceived;}
            set { _Changed |= !value.Equals(_p2_ServerFaxImagesReceived); _p2_ServerFaxImagesReceived = value;}
        }
        [DataMember]
        public virtual int p2_ServerFaxImagesReceivedUnit
        {
            get { return _p2_ServerFaxImagesReceivedUnit;}
            set { _Changed |= !value.Equals(_p2_ServerFaxImagesReceivedUnit); _p2_ServerFaxImagesReceivedUnit = value;}
        }
        [DataMember]
        public virtual long p2_ServerFaxImpressions
        {
            get { return _p2_ServerFaxImpressions;}
            set { _Changed |= !value.Equals(_p2_ServerFaxImpressions); _p2_ServerFaxImpressions = value;}
        }
        [DataMember]
        public virtual int p2_ServerFaxImpressionsUnit
        {
            get { return _p2_ServerFaxImpressionsUnit;}
            set { _Changed |= !value.Equals(_p2_ServerFaxImpressionsUnit); _p2_ServerFaxImpressionsUnit = value;}
        }
        [DataMember]
        public virtual long p2_InternetFaxImagesReceived
        {
            get { return _p2_InternetFaxImagesReceived;}
            set { _Changed |= !value.Equals(_p2_InternetFaxImagesReceived); _p2_InternetFaxImagesReceived = value;}
        }
        [DataMember]
        public virtual int p2_InternetFaxImagesReceivedUnit
        {
            get { return _p2_InternetFaxImagesReceivedUnit;}
            set { _Changed |= !value.Equals(_p2_InternetFaxImagesReceivedUnit); _p2_InternetFaxImagesReceivedUnit = value;}
        }
        [DataMember]
        public virtual long p2_InternetFaxImpressions
        {
            get { return _p2_InternetFaxImpressions;}
            set { _Changed |= !value.Equals(_p2_InternetFaxImpressions); _p2_InternetFaxImpressions = value;}
        }
        [DataMember]
        public virtual int p2_InternetFaxImpressionsUnit
        {
            get { return _p2_InternetFaxImpressionsUnit;}
            set { _Changed |= !value.Equals(_p2_InternetFaxImpressionsUnit); _p2_InternetFaxImpressionsUnit = value;}
        }
        [DataMember]
        public virtual long p2_ScannedImagesStored
        {
            get { return _p2_ScannedImagesStored;}
            set { _Changed |= !value.Equals(_p2_ScannedImagesStored); _p2_ScannedImagesStored = value;}
        }
        [DataMember]
        public virtual int p2_ScannedImagesStoredUnit
        {
            get { return _p2_ScannedImagesStoredUnit;}
            set { _Changed |= !value.Equals(_p2_ScannedImagesStoredUnit); _p2_ScannedImagesStoredUnit = value;}
        }
        [DataMember]
        public virtual string p2_IPv4
        {
            get { return _p2_IPv4;}
            // A NULL column loads as "", which is also how no address is saved.
            set { _Changed |= !string.Equals(value, _p2_IPv4); _p2_IPv4 = value;}
        }
        [DataMember]
        public virtual string p2_IPv6
        {
            get { return _p2_IPv6;}
            set { _Changed |= !string.Equals(value, _p2_IPv6); _p2_IPv6 = value;}
        }
        [DataMember]
        public virtual string p2_LastKnownIPv6
        {
            get { return _p2_LastKnownIPv6;}
            set { _Changed |= !string.Equals(value, _p2_LastKnownIPv6); _p2_LastKnownIPv6 = value;}
        }
        [DataMember]
        public virtual int p2_IPv6Prefix
        {
            get { return _p2_IPv6Prefix;}
            set { _Changed |= !value.Equals(_p2_IPv6Prefix); _p2_IPv6Prefix = value;}
        }
        [DataMember]
        public virtual string p2_IPv6NetworkAddress
        {
            get { return _p2_IPv6NetworkAddress;}
            set { _Changed |= !string.Equals(value, _p2_IPv6NetworkAddress); _p2_IPv6NetworkAddress = value;}
        }
        [DataMember]
        public virtual int p2_firmWareUpgradeEnabled
        {
            get { return _p2_firmWareUpgradeEnabled;}
            set { _Changed |= !value.Equals(_p2_firmWareUpgradeEnabled); _p2_firmWareUpgradeEnabled = value;}
        }
        [DataMember]
        public virtual bool p2_IPv6AddressChanged
        {
            get { return _p2_IPv6AddressChanged;}
            set { _Changed |= !value.Equals(_p2_IPv6AddressChanged); _p2_IPv6AddressChanged = value;}
        }
        [DataMember]
        public virtual DateTime p2_DetailedMeterReadDate
        {
            get { return _p2_DetailedMeterReadDate;}
            // DateTime.Equals compares ticks only, so a change of Kind alone does not mark the
            // record changed.
            set { _Changed |= !value.Equals(_p2_DetailedMeterReadDate); _p2_DetailedMeterReadDate = value;}
        }
        [DataMember]
        public virtual bool p2_EipEnabled
        {
            get { return _p2_EipEnabled;}
            set { _Changed |= !value.Equals(_p2_EipEnabled); _p2_EipEnabled = value;}
        }
        [DataMember]
        public virtual double p2_ChargebackPriceMono
        {
            get { return _p2_ChargebackPriceMono;}
            set { _Changed |= !value.Equals(_p2_ChargebackPriceMono); _p2_ChargebackPriceMono = value;}
        }
        [DataMember]
        public virtual double p2_ChargebackPriceColor
        {
            get { return _p2_ChargebackPriceColor;}
            set { _Changed |= !value.Equals(_p2_ChargebackPriceColor); _p2_ChargebackPriceColor = value;}
        }
        [DataMember]
        public virtual long p2_CartridgesUsedCyanCount
        {
            get { return _p2_CartridgesUsedCyanCount;}
            set { _Changed |= !value.Equals(_p2_CartridgesUsedCyanCount); _p2_CartridgesUsedCyanCount = value;}
        }
        [DataMember]
        public virtual int p2_CartridgesUsedCyanUnits
        {
            get { return _p2_CartridgesUsedCyanUnits;}
            set { _Changed |= !value.Equals(_p2_CartridgesUsedCyanUnits); _p2_CartridgesUsedCyanUnits = value;}
        }
        [DataMember]
        public virtual long p2_CartridgesUsedMagentaCount
        {
            get { return _p2_CartridgesUsedMagentaCount;}
            set { _Changed |= !value.Equals(_p2_CartridgesUsedMagentaCount); _p2_CartridgesUsedMagentaCount = value;}
        }
        [DataMember]
        public virtual int p2_CartridgesUsedMagentaUnits
        {
            get { return _p2_CartridgesUsedMagentaUnits;}
            set { _Changed |= !value.Equals(_p2_CartridgesUsedMagentaUnits); _p2_CartridgesUsedMagentaUnits = value;}
        }
        [DataMember]
        public virtual long p2_CartridgesUsedYellowCount
        {
            get { return _p2_CartridgesUsedYellowCount;}
            set { _Changed |= !value.Equals(_p2_CartridgesUsedYellowCount); _p2_CartridgesUsedYellowCount = value;}
        }
        [DataMember]
        public virtual int p2_CartridgesUsedYellowUnits
        {
            get { return _p2_CartridgesUsedYellowUnits;}
            set { _Changed |= !value.Equals(_p2_CartridgesUsedYellowUnits); _p2_CartridgesUsedYellowUnits = value;}
        }
        [DataMember]
        public virtual long p2_CartridgesUsedBlackCount
        {
            get { return _p2_CartridgesUsedBlackCount;}
            set { _Changed |= !value.Equals(_p2_CartridgesUsedBlackCount); _p2_CartridgesUsedBlackCount = value;}
        }
        [DataMember]
        public virtual int p2_CartridgesUsedBlackUnits
        {
            get { return _p2_CartridgesUsedBlackUnits;}
            set { _Changed |= !value.Equals(_p2_CartridgesUsedBlackUnits); _p2_CartridgesUsedBlackUnits = value;}
        }
        [DataMember]
        public virtual long p2_ImpressionsBelowSet
        {
            get { return _p2_ImpressionsBelowSet;}
            set { _Changed |= !value.Equals(_p2_ImpressionsBelowSet); _p2_ImpressionsBelowSet = value;}
        }
        [DataMember]
        public virtual int p2_ImpressionsBelowSetUnits
        {
            get { return _p2_ImpressionsBelowSetUnits;}
            set { _Changed |= !value.Equals(_p2_ImpressionsBelowSetUnits); _p2_ImpressionsBelowSetUnits = value;}
        }
        [DataMember]
        public virtual string p2_ImpressionsBelowSetDescription
        {
            get { return _p2_ImpressionsBelowSetDescription;}
            set { _Changed |= !string.Equals(value, _p2_ImpressionsBelowSetDescription); _p2_ImpressionsBelowSetDescription = value;}
        }
        [DataMember]
        public virtual long p2_Meter1
        {
            get { return _p2_Meter1;}
            set { _Changed |= !value.Equals(_p2_Meter1); _p2_Meter1 = value;}
        }
        [DataMember]
        public virtual int p2_Meter1Unit
        {
            get { return _p2_Meter1Unit;}
            set { _Changed |= !value.Equals(_p2_Meter1Unit); _p2_Meter1Unit = value;}
        }
        [DataMember]
        public virtual long p2_Meter2
        {
            get { return _p2_Meter2;}
            set { _Changed |= !value.Equals(_p2_Meter2); _p2_Meter2 = value;}
        }
        [DataMember]
        public virtual int p2_Meter2Unit
        {
            get { return _p2_Meter2Unit;}
            set { _Changed |= !value.Equals(_p2_Meter2Unit); _p2_Meter2Unit = value;}
        }
        [DataMember]
        public virtual long p2_Meter3
        {
            get { return _p2_Meter3;}
            set { _Changed |= !value.Equals(_p2_Meter3); _p2_Meter3 = value;}
        }
        [DataMember]
        public virtual int p2_Meter3Unit
        {
            get { return _p2_Meter3Unit;}
            set { _Changed |= !value.Equals(_p2_Meter3Unit); _p2_Meter3Unit = value;}
        }
        [DataMember]
        public virtual long p2_Meter4
        {
            get { return _p2_Meter4;}
            set { _Changed |= !value.Equals(_p2_Meter4); _p2_Meter4 = value;}
        }
        [DataMember]
        public virtual int p2_Meter4Unit
        {
            get { return _p2_Meter4Unit;}
            set { _Changed |= !value.Equals(_p2_Meter4Unit); _p2_Meter4Unit = value;}
        }
        [DataMember]
        public virtual long p2_ThreeTieredBlackPlusColorLevel1Meter
        {
            get { return _p2_ThreeTieredBlackPlusColorLevel1Meter;}
            set { _Changed |= !value.Equals(_p2_ThreeTieredBlackPlusColorLevel1Meter); _p2_ThreeTieredBlackPlusColorLevel1Meter = value;}
        }
        [DataMember]
        public virtual int p2_ThreeTieredBlackPlusColorLevel1MeterUnit
        {
            get { return _p2_ThreeTieredBlackPlusColorLevel1MeterUnit;}
            set { _Changed |= !value.Equals(_p2_ThreeTieredBlackPlusColorLevel1MeterUnit); _p2_ThreeTieredBlackPlusColorLevel1MeterUnit = value;}
        }
        [DataMember]
        public virtual long p2_ThreeTieredColorLevel2Meter
        {
            get { return _p2_ThreeTieredColorLevel2Meter;}
            set { _Changed |= !value.Equals(_p2_ThreeTieredColorLevel2Meter); _p2_ThreeTieredColorLevel2Meter = value;}
        }
        [DataMember]
        public virtual int p2_ThreeTieredColorLevel2MeterUnit
        {
            get { return _p2_ThreeTieredColorLevel2MeterUnit;}
            set { _Changed |= !value.Equals(_p2_ThreeTieredColorLevel2MeterUnit); _p2_ThreeTieredColorLevel2MeterUnit = value;}
        }
        [DataMember]
        public virtual long p2_ThreeTieredColorLevel3Meter
        {
            get { return _p2_ThreeTieredColorLevel3Meter;}
            set { _Changed |= !value.Equals(_p2_ThreeTieredColorLevel3Meter); _p2_ThreeTieredColorLevel3Meter = value;}
        }
        [DataMember]
        public virtual int p2_ThreeTieredColorLevel3MeterUnit
        {
            get { return _p2_ThreeTieredColorLevel3MeterUnit;}
            set { _Changed |= !value.Equals(_p2_ThreeTieredColorLevel3MeterUnit); _p2_ThreeTieredColorLevel3MeterUnit = value;}
        }
        [DataMember]
        public virtual long p2_ThreeTieredLevel1Meter
        {
            get { return _p2_ThreeTieredLevel1Meter;}
            set { _Changed |= !value.Equals(_p2_ThreeTieredLevel1Meter); _p2_ThreeTieredLevel1Meter = value;}
        }
        [DataMember]
        public virtual int p2_ThreeTieredLevel1MeterUnit
        {
            get { return _p2_ThreeTieredLevel1MeterUnit;}
            set { _Changed |= !value.Equals(_p2_ThreeTieredLevel1MeterUnit); _p2_ThreeTieredLevel1MeterUnit = value;}
        }
        [DataMember]
        public virtual long p2_ThreeTieredLevel2Meter
        {
            get { return _p2_ThreeTieredLevel2Meter;}
            set { _Changed |= !value.Equals(_p2_ThreeTieredLevel2Meter); _p2_ThreeTieredLevel2Meter = value;}
        }
        [DataMember]
        public virtual int p2_ThreeTieredLevel2MeterUnit
        {
            get { return _p2_ThreeTieredLevel2MeterUnit;}
            set { _Changed |= !value.Equals(_p2_ThreeTieredLevel2MeterUnit); _p2_ThreeTieredLevel2MeterUnit = value;}
        }
        [DataMember]
        public virtual long p2_ThreeTieredLevel3Meter
        {
            get { return _p2_ThreeTieredLevel3Meter;}
            set { _Changed |= !value.Equals(_p2_ThreeTieredLevel3Meter); _p2_ThreeTieredLevel3Meter = value;}
        }
        [DataMember]
        public virtual int p2_ThreeTieredLevel3MeterUnit
        {
            get { return _p2_ThreeTieredLevel3MeterUnit;}
            set { _Changed |= !value.Equals(_p2_ThreeTieredLevel3MeterUnit); _p2_ThreeTieredLevel3MeterUnit = value;}
        }
        [DataMember]
        public virtual int p2_PrintPolicyPlanID
        {
            get { return _p2_PrintPolicyPlanID;}
            set { _Changed |= !value.Equals(_p2_PrintPolicyPlanID); _p2_PrintPolicyPlanID = value;}
        }
        [DataMember]
        public virtual bool p2_DnsReverseLookupSucceeded
        {
            get { return _p2_DnsReverseLookupSucceeded;}
            set { _Changed |= !value.Equals(_p2_DnsReverseLookupSucceeded); _p2_DnsReverseLookupSucceeded = value;}
        }
        [DataMember]
        public virtual bool p2_PrinterRecValue
        {
            get { return _p2_PrinterRecValue;}
            set { _Changed |= !value.Equals(_p2_PrinterRecValue); _p2_PrinterRecValue = value;}
        }
        [DataMember]
        public virtual bool p2_PrintPolicyPlanUseDefault
        {
            get { return _p2_PrintPolicyPlanUseDefault;}
            set { _Changed |= !value.Equals(_p2_PrintPolicyPlanUseDefault); _p2_PrintPolicyPlanUseDefault = value;}
        }
        [DataMember]
        public virtual long p2_AreaCoveragePercentageCyan
        {
            get { return _p2_AreaCoveragePercentageCyan;}
            set { _Changed |= !value.Equals(_p2_AreaCoveragePercentageCyan); _p2_AreaCoveragePercentageCyan = value;}
        }
        [DataMember]
        public virtual long p2_AreaCoveragePercentageMagenta
        {
            get { return _p2_AreaCoveragePercentageMagenta;}
            set { _Changed |= !value.Equals(_p2_AreaCoveragePercentageMagenta); _p2_AreaCoveragePercentageMagenta = value;}
        }
        [DataMember]
        public virtual long p2_AreaCoveragePercentageYellow
        {
            get { return _p2_AreaCoveragePercentageYellow;}
            set { _Changed |= !value.Equals(_p2_AreaCoveragePercentageYellow); _p2_AreaCoveragePercentageYellow = value;}
        }
        [DataMember]
        public virtual long p2_AreaCoveragePercentageBlack
        {
            get { return _p2_AreaCoveragePercentageBlack;}
            set { _Changed |= !value.Equals(_p2_AreaCoveragePercentageBlack); _p2_AreaCoveragePercentageBlack = value;}
        }
        [DataMember]
        public virtual int p2_RemoteConsolePanelValue
        {
            get { return _p2_RemoteConsolePanelValue;}
            set { _Changed |= !value.Equals(_p2_RemoteConsolePanelValue); _p2_RemoteConsolePanelValue = value;}
        }
        [DataMember]
        public virtual int p2_cloneFileEnabled
        {
            get { return _p2_cloneFileEnabled;}
            set { _Changed |= !value.Equals(_p2_cloneFileEnabled); _p2_cloneFileEnabled = value;}
        }
        /// <summary>Whether an Android device is connected (as the core IPrinter2 declares it); read from the table, not written back.</summary>
        [DataMember]
        public virtual bool p2_IsAndroidDeviceConnected
        {
            get { return _p2_IsAndroidDeviceConnected;}
            set { _Changed |= !value.Equals(_p2_IsAndroidDeviceConnected); _p2_IsAndroidDeviceConnected = value;}
        }
        /// <summary>The connected Android device's software level; read from the table, not written back.</summary>
        [DataMember]
        public virtual string p2_AndroidSoftwareLevel
        {
            get { return _p2_AndroidSoftwareLevel;}
            set { _Changed |= !Equals(value, _p2_AndroidSoftwareLevel); _p2_AndroidSoftwareLevel = value;}
        }
        #endregion

	    #region Database methods
	    /// <summary>
	    /// Loads the from database.
	    /// </summary>
	    protected virtual void LoadFromDB()
	    {
            // A fresh instance is fetched and then copied field by field. Assigning the fields
            // directly keeps _Changed unchanged. Any new column must be added here, in
            // SetFromDataReader and in all three parts of SaveToDB, or it will not be loaded or
            // stored.
            Printer2 p2 = Printer2.GetByIdentity(_p2_printerID);
            

            // Copied so the caller can tell whether the key was found. False means a row existed.
            _IsNew = p2.IsNew;
			// GetByIdentity sets the key even when no row is found, so this keeps the requested
			// key.
			_p2_printerID = p2.p2_printerID;
			_p2_discoveryProtocol = p2.p2_discoveryProtocol;
			_p2_IPAddressSource = p2.p2_IPAddressSource;
			_p2_largePageCount = p2.p2_largePageCount;
			_p2_largePageCountUnit = p2.p2_largePageCountUnit;
			_p2_largePageCountMono = p2.p2_largePageCountMono;
			_p2_largePageCountMonoUnit = p2.p2_largePageCountMonoUnit;
			_p2_largePageCountColor = p2.p2_largePageCountColor;
			_p2_largePageCountColorUnit = p2.p2_largePageCountColorUnit;
			_p2_largeCopyCountMono = p2.p2_largeCopyCountMono;
			_p2_largeCopyCountMonoUnit = p2.p2_largeCopyCountMonoUnit;
			_p2_largeCopyCountColor = p2.p2_largeCopyCountColor;
			_p2_largeCopyCountColorUnit = p2.p2_largeCopyCountColorUnit;
			_p2_largePrintCountMono = p2.p2_largePrintCountMono;
			_p2_largePrintCountMonoUnit = p2.p2_largePrintCountMonoUnit;
			_p2_largePrintCountColor = p2.p2_largePrintCountColor;
			_p2_largePrintCountColorUnit = p2.p2_largePrintCountColorUnit;
			_p2_largeAnalogFaxCount = p2.p2_largeAnalogFaxCount;
			_p2_largeAnalogFaxCountUnit = p2.p2_largeAnalogFaxCountUnit;
			_p2_DayLightSavingsValue = p2.p2_DayLightSavingsValue;
			_p2_DevUNCOffsetEnum = p2.p2_DevUNCOffsetEnum;
			_p2_suppliesStatusMask = p2.p2_suppliesStatusMask;
			_p2_sslEnabled = p2.p2_sslEnabled;
			_p2_SheetCount = p2.p2_SheetCount;
			_p2_SheetCountUnit = p2.p2_SheetCountUnit;
			_p2_FaxImpressions = p2.p2_FaxImpressions;
			_p2_FaxImpressionsUnit = p2.p2_FaxImpressionsUnit;
			_p2_FaxImagesReceived = p2.p2_FaxImagesReceived;
			_p2_FaxImagesReceivedUnit = p2.p2_FaxImagesReceivedUnit;
			_p2_EmbeddedFaxImpressions = p2.p2_EmbeddedFaxImpressions;
			_p2_EmbeddedFaxImpressionsUnit = p2.p2_EmbeddedFaxImpressionsUnit;
			_p2_EmbeddedFaxImagesReceived = p2.p2_EmbeddedFaxImagesReceived;
			_p2_EmbeddedFaxImagesReceivedUnit = p2.p2_EmbeddedFaxImagesReceivedUnit;
			_p2_EmbeddedFax2SidedSheets = p2.p2_EmbeddedFax2SidedSheets;
			_p2_EmbeddedFax2SidedSheetsUnit = p2.p2_EmbeddedFax2SidedSheetsUnit;
			_p2_ServerFaxImagesReceived = p2.p2_ServerFaxImagesReceived;
			_p2_ServerFaxImagesReceivedUnit = p2.p2_ServerFaxImagesReceivedUnit;
			_p2_ServerFaxImpressions = p2.p2_ServerFaxImpressions;
			_p2_ServerFaxImpressionsUnit = p2.p2_ServerFaxImpressionsUnit;
			_p2_InternetFaxImagesReceived = p2.p2_InternetFaxImagesReceived;
			_p2_InternetFaxImagesReceivedUnit = p2.p2_InternetFaxImagesReceivedUnit;
			_p2_InternetFaxImpressions = p2.p2_InternetFaxImpressions;
			_p2_InternetFaxImpressionsUnit = p2.p2_InternetFaxImpressionsUnit;
			_p2_ScannedImagesStored = p2.p2_ScannedImagesStored;
			_p2_ScannedImagesStoredUnit = p2.p2_ScannedImagesStoredUnit;
			_p2_IPv4 = p2.p2_IPv4;
			_p2_IPv6 = p2.p2_IPv6;
			_p2_LastKnownIPv6 = p2.p2_LastKnownIPv6;
			_p2_IPv6Prefix = p2.p2_IPv6Prefix;
			_p2_IPv6NetworkAddress = p2.p2_IPv6NetworkAddress;
			_p2_firmWareUpgradeEnabled = p2.p2_firmWareUpgradeEnabled;
			_p2_IPv6AddressChanged = p2.p2_IPv6AddressChanged;
			_p2_DetailedMeterReadDate = p2.p2_DetailedMeterReadDate;
			_p2_EipEnabled = p2.p2_EipEnabled;
			_p2_ChargebackPriceMono = p2.p2_ChargebackPriceMono;
			_p2_ChargebackPriceColor = p2.p2_ChargebackPriceColor;
			_p2_CartridgesUsedCyanCount = p2.p2_CartridgesUsedCyanCount;
			_p2_CartridgesUsedCyanUnits = p2.p2_CartridgesUsedCyanUnits;
			_p2_CartridgesUsedMagentaCount = p2.p2_CartridgesUsedMagentaCount;
			_p2_CartridgesUsedMagentaUnits = p2.p2_CartridgesUsedMagentaUnits;
			_p2_CartridgesUsedYellowCount = p2.p2_CartridgesUsedYellowCount;
			_p2_CartridgesUsedYellowUnits = p2.p2_CartridgesUsedYellowUnits;
			_p2_CartridgesUsedBlackCount = p2.p2_CartridgesUsedBlackCount;
			_p2_CartridgesUsedBlackUnits = p2.p2_CartridgesUsedBlackUnits;
			_p2_ImpressionsBelowSet = p2.p2_ImpressionsBelowSet;
			_p2_ImpressionsBelowSetUnits = p2.p2_ImpressionsBelowSetUnits;
			_p2_ImpressionsBelowSetDescription = p2.p2_ImpressionsBelowSetDescription;
			_p2_Meter1 = p2.p2_Meter1;
			_p2_Meter1Unit = p2.p2_Meter1Unit;
			_p2_Meter2 = p2.p2_Meter2;
			_p2_Meter2Unit = p2.p2_Meter2Unit;
			_p2_Meter3 = p2.p2_Meter3;
			_p2_Meter3Unit = p2.p2_Meter3Unit;
			_p2_Meter4 = p2.p2_Meter4;
			_p2_Meter4Unit = p2.p2_Meter4Unit;
			_p2_ThreeTieredBlackPlusColorLevel1Meter = p2.p2_ThreeTieredBlackPlusColorLevel1Meter;
			_p2_ThreeTieredBlackPlusColorLevel1MeterUnit = p2.p2_ThreeTieredBlackPlusColorLevel1MeterUnit;
			_p2_ThreeTieredColorLevel2Meter = p2.p2_ThreeTieredColorLevel2Meter;
			_p2_ThreeTieredColorLevel2MeterUnit = p2.p2_ThreeTieredColorLevel2MeterUnit;
			_p2_ThreeTieredColorLevel3Meter = p2.p2_ThreeTieredColorLevel3Meter;
			_p2_ThreeTieredColorLevel3MeterUnit = p2.p2_ThreeTieredColorLevel3MeterUnit;
			_p2_ThreeTieredLevel1Meter = p2.p2_ThreeTieredLevel1Meter;
			_p2_ThreeTieredLevel1MeterUnit = p2.p2_ThreeTieredLevel1MeterUnit;
			_p2_ThreeTieredLevel2Meter = p2.p2_ThreeTieredLevel2Meter;
			_p2_ThreeTieredLevel2MeterUnit = p2.p2_ThreeTieredLevel2MeterUnit;
			_p2_ThreeTieredLevel3Meter = p2.p2_ThreeTieredLevel3Meter;
			_p2_ThreeTieredLevel3MeterUnit = p2.p2_ThreeTieredLevel3MeterUnit;
			_p2_PrintPolicyPlanID = p2.p2_PrintPolicyPlanID;
			_p2_DnsReverseLookupSucceeded = p2.p2_DnsReverseLookupSucceeded;
			_p2_PrinterRecValue = p2.p2_PrinterRecValue;
			_p2_PrintPolicyPlanUseDefault = p2.p2_PrintPolicyPlanUseDefault;
			_p2_AreaCoveragePercentageCyan = p2.p2_AreaCoveragePercentageCyan;
			_p2_AreaCoveragePercentageMagenta = p2.p2_AreaCoveragePercentageMagenta;
			_p2_AreaCoveragePercentageYellow = p2.p2_AreaCoveragePercentageYellow;
			_p2_AreaCoveragePercentageBlack = p2.p2_AreaCoveragePercentageBlack;
            _p2_RemoteConsolePanelValue = p2.p2_RemoteConsolePanelValue;
            _p2_cloneFileEnabled = p2.p2_cloneFileEnabled;
            _p2_IsAndroidDeviceConnected = p2.p2_IsAndroidDeviceConnected;
            _p2_AndroidSoftwareLevel = p2.p2_AndroidSoftwareLevel;
        }

        /// <summary>
        /// Loads a Printer2 from a DataReader. The caller is responsible
        /// for advancing the data reader, closing the reader.
        /// </summary>
        /// <param name="dr">The data reader containing Printer2 data.</param>
        /// <returns>boolean value</returns>
        protected internal static Printer2 SetFromDataReader(IDataReader dr)
        { 
                  // Starts from the field defaults, so any NULL column keeps its -1, "" or false
                  // default.
                  Printer2 p2 = new Printer2();
				                  // Each cast unboxes, so the column type must match exactly: int
				                  // for Int32, bigint for Int64, float for Double and bit for
				                  // Boolean. A mismatch throws InvalidCastException. The lookup is
				                  // by column name, so column order in the select does not matter.
				                  if (dr["p2_printerID"] != System.DBNull.Value) { p2._p2_printerID = (System.Int32)dr["p2_printerID"];}
                                if (dr["p2_discoveryProtocol"] != System.DBNull.Value) { p2._p2_discoveryProtocol = (System.Int32)dr["p2_discoveryProtocol"];}
                                if (dr["p2_IPAddressSource"] != System.DBNull.Value) { p2._p2_IPAddressSource = (System.Int32)dr["p2_IPAddressSource"];}
                                if (dr["p2_largePageCount"] != System.DBNull.Value) { p2._p2_largePageCount = (System.Int64)dr["p2_largePageCount"];}
                                if (dr["p2_largePageCountUnit"] != System.DBNull.Value) { p2._p2_largePageCountUnit = (System.Int32)dr["p2_largePageCountUnit"];}
                                if (dr["p2_largePageCountMono"] != System.DBNull.Value) { p2._p2_largePageCountMono = (System.Int64)dr["p2_largePageCountMono"];}
                                if (dr["p2_largePageCountMonoUnit"] != System.DBNull.Value) { p2._p2_largePageCountMonoUnit = (System.Int32)dr["p2_largePageCountMonoUnit"];}
                                if (dr["p2_largePageCountColor"] != System.DBNull.Value) { p2._p2_largePageCountColor = (System.Int64)dr["p2_largePageCountColor"];}
                                if (dr["p2_largePageCountColorUnit"] != System.DBNull.Value) { p2._p2_largePageCountColorUnit = (System.Int32)dr["p2_largePageCountColorUnit"];}
                                if (dr["p2_largeCopyCountMono"] != System.DBNull.Value) { p2._p2_largeCopyCountMono = (System.Int64)dr["p2_largeCopyCountMono"];}
                                if (dr["p2_largeCopyCountMonoUnit"] != System.DBNull.Value) { p2._p2_largeCopyCountMonoUnit = (System.Int32)dr["p2_largeCopyCountMonoUnit"];}
                                if (dr["p2_largeCopyCountColor"] != System.DBNull.Value) { p2._p2_largeCopyCountColor = (System.Int64)dr["p2_largeCopyCountColor"];}
                                if (dr["p2_largeCopyCountColorUnit"] != System.DBNull.Value) { p2._p2_largeCopyCountColorUnit = (System.Int32)dr["p2_largeCopyCountColorUnit"];}
                                if (dr["p2_largePrintCountMono"] != System.DBNull.Value) { p2._p2_largePrintCountMono = (System.Int64)dr["p2_largePrintCountMono"];}
                                if (dr["p2_largePrintCountMonoUnit"] != System.DBNull.Value) { p2._p2_largePrintCountMonoUnit = (System.Int32)dr["p2_largePrintCountMonoUnit"];}
                                if (dr["p2_largePrintCountColor"] != System.DBNull.Value) { p2._p2_largePrintCountColor = (System.Int64)dr["p2_largePrintCountColor"];}
                                if (dr["p2_largePrintCountColorUnit"] != System.DBNull.Value) { p2._p2_largePrintCountColorUnit = (System.Int32)dr["p2_largePrintCountColorUnit"];}
                                if (dr["p2_largeAnalogFaxCount"] != System.DBNull.Value) { p2._p2_largeAnalogFaxCount = (System.Int64)dr["p2_largeAnalogFaxCount"];}
                                if (dr["p2_largeAnalogFaxCountUnit"] != System.DBNull.Value) { p2._p2_largeAnalogFaxCountUnit = (System.Int32)dr["p2_largeAnalogFaxCountUnit"];}
                                if (dr["p2_DayLightSavingsValue"] != System.DBNull.Value) { p2._p2_DayLightSavingsValue = (System.Int32)dr["p2_DayLightSavingsValue"];}
                                if (dr["p2_DevUNCOffsetEnum"] != System.DBNull.Value) { p2._p2_DevUNCOffsetEnum = (System.Int32)dr["p2_DevUNCOffsetEnum"];}
                                if (dr["p2_suppliesStatusMask"] != System.DBNull.Value) { p2._p2_suppliesStatusMask = (System.Int64)dr["p2_suppliesStatusMask"];}
                                if (dr["p2_sslEnabled"] != System.DBNull.Value) { p2._p2_sslEnabled = (System.Int32)dr["p2_sslEnabled"];}
                                if (dr["p2_SheetCount"] != System.DBNull.Value) { p2._p2_SheetCount = (System.Int64)dr["p2_SheetCount"];}
                                if (dr["p2_SheetCountUnit"] != System.DBNull.Value) { p2._p2_SheetCountUnit = (System.Int32)dr["p2_SheetCountUnit"];}
                                if (dr["p2_FaxImpressions"] != System.DBNull.Value) { p2._p2_FaxImpressions = (System.Int64)dr["p2_FaxImpressions"];}
                                if (dr["p2_AllwaysRecommendPrinter"] != System.DBNull.Value) { p2._p2_AllwaysRecommendPrinter = (System.Boolean)dr["p2_AllwaysRecommendPrinter"];}
                                if (dr["p2_FaxImpressionsUnit"] != System.DBNull.Value) { p2._p2_FaxImpressionsUnit = (System.Int32)dr["p2_FaxImpressionsUnit"];}
                                if (dr["p2_FaxImagesReceived"] != System.DBNull.Value) { p2._p2_FaxImagesReceived = (System.Int64)dr["p2_FaxImagesReceived"];}
                                if (dr["p2_FaxImagesReceivedUnit"] != System.DBNull.Value) { p2._p2_FaxImagesReceivedUnit = (System.Int32)dr["p2_FaxImagesReceivedUnit"];}
                                if (dr["p2_EmbeddedFaxImpressions"] != System.DBNull.Value) { p2._p2_EmbeddedFaxImpressions = (System.Int64)dr["p2_EmbeddedFaxImpressions"];}
                                if (dr["p2_EmbeddedFaxImpressionsUnit"] != System.DBNull.Value) { p2._p2_EmbeddedFaxImpressionsUnit = (System.Int32)dr["p2_EmbeddedFaxImpressionsUnit"];}
                                if (dr["p2_EmbeddedFaxImagesReceived"] != System.DBNull.Value) { p2._p2_EmbeddedFaxImagesReceived = (System.Int64)dr["p2_EmbeddedFaxImagesReceived"];}
                                if (dr["p2_EmbeddedFaxImagesReceivedUnit"] != System.DBNull.Value) { p2._p2_EmbeddedFaxImagesReceivedUnit = (System.Int32)dr["p2_EmbeddedFaxImagesReceivedUnit"];}
                                if (dr["p2_EmbeddedFax2SidedSheets"] != System.DBNull.Value) { p2._p2_EmbeddedFax2SidedSheets = (System.Int64)dr["p2_EmbeddedFax2SidedSheets"];}
                                if (dr["p2_EmbeddedFax2SidedSheetsUnit"] != System.DBNull.Value) { p2._p2_EmbeddedFax2SidedSheetsUnit = (System.Int32)dr["p2_EmbeddedFax2SidedSheetsUnit"];}
                                if (dr["p2_ServerFaxImagesReceived"] != System.DBNull.Value) { p2._p2_ServerFaxImagesReceived = (System.Int64)dr["p2_ServerFaxImagesReceived"];}
                                if (dr["p2_ServerFaxImagesReceivedUnit"] != System.DBNull.Value) { p2._p2_ServerFaxImagesReceivedUnit = (System.Int32)dr["p2_ServerFaxImagesReceivedUnit"];}
                                if (dr["p2_ServerFaxImpressions"] != System.DBNull.Value) { p2._p2_ServerFaxImpressions = (System.Int64)dr["p2_ServerFaxImpressions"];}
                                if (dr["p2_ServerFaxImpressionsUnit"] != System.DBNull.Value) { p2._p2_ServerFaxImpressionsUnit = (System.Int32)dr["p2_ServerFaxImpressionsUnit"];}
                                if (dr["p2_InternetFaxImagesReceived"] != System.DBNull.Value) { p2._p2_InternetFaxImagesReceived = (System.Int64)dr["p2_InternetFaxImagesReceived"];}
                                if (dr["p2_InternetFaxImagesReceivedUnit"] != System.DBNull.Value) { p2._p2_InternetFaxImagesReceivedUnit = (System.Int32)dr["p2_InternetFaxImagesReceivedUnit"];}
                                if (dr["p2_InternetFaxImpressions"] != System.DBNull.Value) { p2._p2_InternetFaxImpressions = (System.Int64)dr["p2_InternetFaxImpressions"];}
                                if (dr["p2_InternetFaxImpressionsUnit"] != System.DBNull.Value) { p2._p2_InternetFaxImpressionsUnit = (System.Int32)dr["p2_InternetFaxImpressionsUnit"];}
                                if (dr["p2_ScannedImagesStored"] != System.DBNull.Value) { p2._p2_ScannedImagesStored = (System.Int64)dr["p2_ScannedImagesStored"];}
                                if (dr["p2_ScannedImagesStoredUnit"] != System.DBNull.Value) { p2._p2_ScannedImagesStoredUnit = (System.Int32)dr["p2_ScannedImagesStoredUnit"];}
                                // ToString always yields a string here, so after a load the string
                                // fields are never null.
                                if (dr["p2_IPv4"] != System.DBNull.Value) { p2._p2_IPv4 = dr["p2_IPv4"].ToString();}
                                if (dr["p2_IPv6"] != System.DBNull.Value) { p2._p2_IPv6 = dr["p2_IPv6"].ToString();}
                                if (dr["p2_LastKnownIPv6"] != System.DBNull.Value) { p2._p2_LastKnownIPv6 = dr["p2_LastKnownIPv6"].ToString();}
                                if (dr["p2_IPv6Prefix"] != System.DBNull.Value) { p2._p2_IPv6Prefix = (System.Int32)dr["p2_IPv6Prefix"];}
                                if (dr["p2_IPv6NetworkAddress"] != System.DBNull.Value) { p2._p2_IPv6NetworkAddress = dr["p2_IPv6NetworkAddress"].ToString();}
                                if (dr["p2_firmWareUpgradeEnabled"] != System.DBNull.Value) { p2._p2_firmWareUpgradeEnabled = (System.Int32)dr["p2_firmWareUpgradeEnabled"];}
                                if (dr["p2_IPv6AddressChanged"] != System.DBNull.Value) { p2._p2_IPv6AddressChanged = (System.Boolean)dr["p2_IPv6AddressChanged"];}
                                // Written through the field, not the setter, so loading leaves the
                                // record unchanged.
                                if (dr["p2_DetailedMeterReadDate"] != System.DBNull.Value) { p2._p2_DetailedMeterReadDate = (System.DateTime)dr["p2_DetailedMeterReadDate"];}
                                if (dr["p2_EipEnabled"] != System.DBNull.Value) { p2._p2_EipEnabled = (System.Boolean)dr["p2_EipEnabled"];}
                                if (dr["p2_ChargebackPriceMono"] != System.DBNull.Value) { p2._p2_ChargebackPriceMono = (System.Double)dr["p2_ChargebackPriceMono"];}
                                if (dr["p2_ChargebackPriceColor"] != System.DBNull.Value) { p2._p2_ChargebackPriceColor = (System.Double)dr["p2_ChargebackPriceColor"];}
                                if (dr["p2_CartridgesUsedCyanCount"] != System.DBNull.Value) { p2._p2_CartridgesUsedCyanCount = (System.Int64)dr["p2_CartridgesUsedCyanCount"];}
                                if (dr["p2_CartridgesUsedCyanUnits"] != System.DBNull.Value) { p2._p2_CartridgesUsedCyanUnits = (System.Int32)dr["p2_CartridgesUsedCyanUnits"];}
                                if (dr["p2_CartridgesUsedMagentaCount"] != System.DBNull.Value) { p2._p2_CartridgesUsedMagentaCount = (System.Int64)dr["p2_CartridgesUsedMagentaCount"];}
                                if (dr["p2_CartridgesUsedMagentaUnits"] != System.DBNull.Value) { p2._p2_CartridgesUsedMagentaUnits = (System.Int32)dr["p2_CartridgesUsedMagentaUnits"];}
                                if (dr["p2_CartridgesUsedYellowCount"] != System.DBNull.Value) { p2._p2_CartridgesUsedYellowCount = (System.Int64)dr["p2_CartridgesUsedYellowCount"];}
                                if (dr["p2_CartridgesUsedYellowUnits"] != System.DBNull.Value) { p2._p2_CartridgesUsedYellowUnits = (System.Int32)dr["p2_CartridgesUsedYellowUnits"];}
                                if (dr["p2_CartridgesUsedBlackCount"] != System.DBNull.Value) { p2._p2_CartridgesUsedBlackCount = (System.Int64)dr["p2_CartridgesUsedBlackCount"];}
                                if (dr["p2_CartridgesUsedBlackUnits"] != System.DBNull.Value) { p2._p2_CartridgesUsedBlackUnits = (System.Int32)dr["p2_CartridgesUsedBlackUnits"];}
                                if (dr["p2_ImpressionsBelowSet"] != System.DBNull.Value) { p2._p2_ImpressionsBelowSet = (System.Int64)dr["p2_ImpressionsBelowSet"];}
                                if (dr["p2_ImpressionsBelowSetUnits"] != System.DBNull.Value) { p2._p2_ImpressionsBelowSetUnits = (System.Int32)dr["p2_ImpressionsBelowSetUnits"];}
                                if (dr["p2_ImpressionsBelowSetDescription"] != System.DBNull.Value) { p2._p2_ImpressionsBelowSetDescription = dr["p2_ImpressionsBelowSetDescription"].ToString();}
                                if (dr["p2_Meter1"] != System.DBNull.Value) { p2._p2_Meter1 = (System.Int64)dr["p2_Meter1"];}
                                if (dr["p2_Meter1Unit"] != System.DBNull.Value) { p2._p2_Meter1Unit = (System.Int32)dr["p2_Meter1Unit"];}
                                if (dr["p2_Meter2"] != System.DBNull.Value) { p2._p2_Meter2 = (System.Int64)dr["p2_Meter2"];}
                                if (dr["p2_Meter2Unit"] != System.DBNull.Value) { p2._p2_Meter2Unit = (System.Int32)dr["p2_Meter2Unit"];}
                                if (dr["p2_Meter3"] != System.DBNull.Value) { p2._p2_Meter3 = (System.Int64)dr["p2_Meter3"];}
                                if (dr["p2_Meter3Unit"] != System.DBNull.Value) { p2._p2_Meter3Unit = (System.Int32)dr["p2_Meter3Unit"];}
                                if (dr["p2_Meter4"] != System.DBNull.Value) { p2._p2_Meter4 = (System.Int64)dr["p2_Meter4"];}
                                if (dr["p2_Meter4Unit"] != System.DBNull.Value) { p2._p2_Meter4Unit = (System.Int32)dr["p2_Meter4Unit"];}
                                if (dr["p2_ThreeTieredBlackPlusColorLevel1Meter"] != System.DBNull.Value) { p2._p2_ThreeTieredBlackPlusColorLevel1Meter = (System.Int64)dr["p2_ThreeTieredBlackPlusColorLevel1Meter"];}
                                if (dr["p2_ThreeTieredBlackPlusColorLevel1MeterUnit"] != System.DBNull.Value) { p2._p2_ThreeTieredBlackPlusColorLevel1MeterUnit = (System.Int32)dr["p2_ThreeTieredBlackPlusColorLevel1MeterUnit"];}
                                if (dr["p2_ThreeTieredColorLevel2Meter"] != System.DBNull.Value) { p2._p2_ThreeTieredColorLevel2Meter = (System.Int64)dr["p2_ThreeTieredColorLevel2Meter"];}
                                if (dr["p2_ThreeTieredColorLevel2MeterUnit"] != System.DBNull.Value) { p2._p2_ThreeTieredColorLevel2MeterUnit = (System.Int32)dr["p2_ThreeTieredColorLevel2MeterUnit"];}
                                if (dr["p2_ThreeTieredColorLevel3Meter"] != System.DBNull.Value) { p2._p2_ThreeTieredColorLevel3Meter = (System.Int64)dr["p2_ThreeTieredColorLevel3Meter"];}
                                if (dr["p2_ThreeTieredColorLevel3MeterUnit"] != System.DBNull.Value) { p2._p2_ThreeTieredColorLevel3MeterUnit = (System.Int32)dr["p2_ThreeTieredColorLevel3MeterUnit"];}
                                if (dr["p2_ThreeTieredLevel1Meter"] != System.DBNull.Value) { p2._p2_ThreeTieredLevel1Meter = (System.Int64)dr["p2_ThreeTieredLevel1Meter"];}
                                if (dr["p2_ThreeTieredLevel1MeterUnit"] != System.DBNull.Value) { p2._p2_ThreeTieredLevel1MeterUnit = (System.Int32)dr["p2_ThreeTieredLevel1MeterUnit"];}
                                if (dr["p2_ThreeTieredLevel2Meter"] != System.DBNull.Value) { p2._p2_ThreeTieredLevel2Meter = (System.Int64)dr["p2_ThreeTieredLevel2Meter"];}
                                if (dr["p2_ThreeTieredLevel2MeterUnit"] != System.DBNull.Value) { p2._p2_ThreeTieredLevel2MeterUnit = (System.Int32)dr["p2_ThreeTieredLevel2MeterUnit"];}
                                if (dr["p2_ThreeTieredLevel3Meter"] != System.DBNull.Value) { p2._p2_ThreeTieredLevel3Meter = (System.Int64)dr["p2_ThreeTieredLevel3Meter"];}
                                if (dr["p2_ThreeTieredLevel3MeterUnit"] != System.DBNull.Value) { p2._p2_ThreeTieredLevel3MeterUnit = (System.Int32)dr["p2_ThreeTieredLevel3MeterUnit"];}
                                if (dr["p2_PrintPolicyPlanID"] != System.DBNull.Value) { p2._p2_PrintPolicyPlanID = (System.Int32)dr["p2_PrintPolicyPlanID"];}
                                if (dr["p2_DnsReverseLookupSucceeded"] != System.DBNull.Value) { p2._p2_DnsReverseLookupSucceeded = (System.Boolean)dr["p2_DnsReverseLookupSucceeded"];}
                                if (dr["p2_PrinterRecValue"] != System.DBNull.Value) { p2._p2_PrinterRecValue = (System.Boolean)dr["p2_PrinterRecValue"];}
                                if (dr["p2_PrintPolicyPlanUseDefault"] != System.DBNull.Value) { p2._p2_PrintPolicyPlanUseDefault = (System.Boolean)dr["p2_PrintPolicyPlanUseDefault"];}
                                if (dr["p2_AreaCoveragePercentageCyan"] != System.DBNull.Value) { p2._p2_AreaCoveragePercentageCyan = (System.Int64)dr["p2_AreaCoveragePercentageCyan"];}
                                if (dr["p2_AreaCoveragePercentageMagenta"] != System.DBNull.Value) { p2._p2_AreaCoveragePercentageMagenta = (System.Int64)dr["p2_AreaCoveragePercentageMagenta"];}
                                if (dr["p2_AreaCoveragePercentageYellow"] != System.DBNull.Value) { p2._p2_AreaCoveragePercentageYellow = (System.Int64)dr["p2_AreaCoveragePercentageYellow"];}
                                if (dr["p2_AreaCoveragePercentageBlack"] != System.DBNull.Value) { p2._p2_AreaCoveragePercentageBlack = (System.Int64)dr["p2_AreaCoveragePercentageBlack"];}
                                if (dr["p2_RemoteConsolePanelValue"] != System.DBNull.Value) { p2._p2_RemoteConsolePanelValue = (System.Int32)dr["p2_RemoteConsolePanelValue"];}
                                if (dr["p2_cloneFileEnabled"] != System.DBNull.Value) { p2._p2_cloneFileEnabled = (System.Int32)dr["p2_cloneFileEnabled"];}
                                if (dr["p2_IsAndroidDeviceConnected"] != System.DBNull.Value) { p2._p2_IsAndroidDeviceConnected = System.Convert.ToBoolean(dr["p2_IsAndroidDeviceConnected"]);}
                                if (dr["p2_AndroidSoftwareLevel"] != System.DBNull.Value) { p2._p2_AndroidSoftwareLevel = System.Convert.ToString(dr["p2_AndroidSoftwareLevel"]);}

                               // IsNew is still true on the returned object. The Get methods set
                               // it to false after each row.
                               return p2;
        }

		/// <summary>
		/// Saves this instance.
		/// </summary>
		public virtual void Save()
		{
			// Only a record whose setters saw a differing value is written. A record built by the
			// key constructor for a missing row is not inserted until some property changes.
			// _Changed is not reset afterwards, so each later Save writes again.
			if (_Changed)
			{
                // Passes the instance itself. SaveToDB reads every value through the properties,
                // so overriding a getter changes what is stored.
                SaveToDB(this);
			}
		}

		/// <summary>
		/// Saves to database.
		/// </summary>
		protected internal static void SaveToDB(Printer2 printer2)
		{
            // Both values come from the shared DBManager, so every save goes to the currently
            // configured database.
            System.Data.Common.DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;

            // Set when the SQL Server Compact path finds an existing row with this key. It is
            // never set on the other path, where the batch checks for the row itself.
            bool hasUpdated = false;
            // The comparison relies on DbProviderFactory.ToString returning the type's full name.
            // The same test is repeated further down, and the two must stay in agreement.
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                using (IDbConnection cn = factory.CreateConnection())
                {
                    cn.ConnectionString = connectionString;
                    using (IDbCommand cmd = cn.CreateCommand())
                    {
                        // This path chooses insert or update on the client by counting rows with
                        // the key first. It never sends the IF ... BEGIN ... END batch used on the
                        // server path.
                        cmd.CommandText = "select COUNT(p2_printerID) As CNT from [Printer2] where p2_printerID = @p2_printerID";
                        cmd.CommandType = System.Data.CommandType.Text;
                        IDbDataParameter param = cmd.CreateParameter();
                        param.ParameterName = "@p2_printerID";
                        // Boxed as an int, so the provider infers an int parameter type for the
                        // key.
                        param.Value = printer2.p2_printerID; ;
                        cmd.Parameters.Add(param);

                        cmd.Connection.Open();
                        using (System.Data.IDataReader dr = cmd.ExecuteReader())
                        {
                            // COUNT returns a single row, so this loop runs once. Any count above
                            // zero selects the update.
                            while (dr.Read())
                            {
                                //populate the class from the data reader
                                if (Convert.ToInt32(dr["CNT"]) > 0)
                                {
                                    hasUpdated = true;
                                }
                            }
                        }
                        // The using blocks would also dispose the connection. The explicit Close
                        // frees it before the second connection for the write is opened.
                        cmd.Connection.Close();
                    }
                }
            }            

            // Both statements are always built. Only one or both end up in upsertStatement,
            // depending on the provider.
            StringBuilder insertStatement = new StringBuilder();
            StringBuilder updateStatement = new StringBuilder();
            StringBuilder upsertStatement = new StringBuilder();


            // Column names here must stay in the same order as the @ names in the values list
            // below. The insert matches them by position, not by name.
            insertStatement.AppendLine("INSERT INTO [Printer2] (");
			insertStatement.AppendLine("p2_printerID,");
            insertStatement.AppendLine("p2_discoveryProtocol,");
            insertStatement.AppendLine("p2_IPAddressSource,");
            insertStatement.AppendLine("p2_largePageCount,");
            insertStatement.AppendLine("p2_largePageCountUnit,");
            insertStatement.AppendLine("p2_largePageCountMono,");
            insertStatement.AppendLine("p2_largePageCountMonoUnit,");
            insertStatement.AppendLine("p2_largePageCountColor,");
            insertStatement.AppendLine("p2_largePageCountColorUnit,");
            insertStatement.AppendLine("p2_largeCopyCountMono,");
            insertStatement.AppendLine("p2_largeCopyCountMonoUnit,");
            insertStatement.AppendLine("p2_largeCopyCountColor,");
            insertStatement.AppendLine("p2_largeCopyCountColorUnit,");
            insertStatement.AppendLine("p2_largePrintCountMono,");
            insertStatement.AppendLine("p2_largePrintCountMonoUnit,");
            insertStatement.AppendLine("p2_largePrintCountColor,");
            insertStatement.AppendLine("p2_largePrintCountColorUnit,");
            insertStatement.AppendLine("p2_largeAnalogFaxCount,");
            insertStatement.AppendLine("p2_largeAnalogFaxCountUnit,");
            insertStatement.AppendLine("p2_DayLightSavingsValue,");
            insertStatement.AppendLine("p2_DevUNCOffsetEnum,");
            insertStatement.AppendLine("p2_suppliesStatusMask,");
            insertStatement.AppendLine("p2_sslEnabled,");
            insertStatement.AppendLine("p2_SheetCount,");
            insertStatement.AppendLine("p2_SheetCountUnit,");
            insertStatement.AppendLine("p2_FaxImpressions,");
            insertStatement.AppendLine("p2_FaxImpressionsUnit,");
            insertStatement.AppendLine("p2_FaxImagesReceived,");
            insertStatement.AppendLine("p2_FaxImagesReceivedUnit,");
            insertStatement.AppendLine("p2_EmbeddedFaxImpressions,");
            insertStatement.AppendLine("p2_EmbeddedFaxImpressionsUnit,");
            insertStatement.AppendLine("p2_EmbeddedFaxImagesReceived,");
            insertStatement.AppendLine("p2_EmbeddedFaxImagesReceivedUnit,");
            insertStatement.AppendLine("p2_EmbeddedFax2SidedSheets,");
            insertStatement.AppendLine("p2_EmbeddedFax2SidedSheetsUnit,");
            insertStatement.AppendLine("p2_ServerFaxImagesReceived,");
            insertStatement.AppendLine("p2_ServerFaxImagesReceivedUnit,");
            insertStatement.AppendLine("p2_ServerFaxImpressions,");
            insertStatement.AppendLine("p2_ServerFaxImpressionsUnit,");
            insertStatement.AppendLine("p2_InternetFaxImagesReceived,");
            insertStatement.AppendLine("p2_InternetFaxImagesReceivedUnit,");
            insertStatement.AppendLine("p2_InternetFaxImpressions,");
            insertStatement.AppendLine("p2_InternetFaxImpressionsUnit,");
            insertStatement.AppendLine("p2_ScannedImagesStored,");
            insertStatement.AppendLine("p2_ScannedImagesStoredUnit,");
            insertStatement.AppendLine("p2_IPv4,");
            insertStatement.AppendLine("p2_IPv6,");
            insertStatement.AppendLine("p2_LastKnownIPv6,");
            insertStatement.AppendLine("p2_IPv6Prefix,");
            insertStatement.AppendLine("p2_IPv6NetworkAddress,");
            insertStatement.AppendLine("p2_firmWareUpgradeEnabled,");
            insertStatement.AppendLine("p2_IPv6AddressChanged,");
            insertStatement.AppendLine("p2_DetailedMeterReadDate,");
            insertStatement.AppendLine("p2_EipEnabled,");
            insertStatement.AppendLine("p2_ChargebackPriceMono,");
            insertStatement.AppendLine("p2_ChargebackPriceColor,");
            insertStatement.AppendLine("p2_CartridgesUsedCyanCount,");
            insertStatement.AppendLine("p2_CartridgesUsedCyanUnits,");
            insertStatement.AppendLine("p2_CartridgesUsedMagentaCount,");
            insertStatement.AppendLine("p2_CartridgesUsedMagentaUnits,");
            insertStatement.AppendLine("p2_CartridgesUsedYellowCount,");
            insertStatement.AppendLine("p2_CartridgesUsedYellowUnits,");
            insertStatement.AppendLine("p2_CartridgesUsedBlackCount,");
            insertStatement.AppendLine("p2_CartridgesUsedBlackUnits,");
            insertStatement.AppendLine("p2_ImpressionsBelowSet,");
            insertStatement.AppendLine("p2_ImpressionsBelowSetUnits,");
            insertStatement.AppendLine("p2_ImpressionsBelowSetDescription,");
            insertStatement.AppendLine("p2_Meter1,");
            insertStatement.AppendLine("p2_Meter1Unit,");
            insertStatement.AppendLine("p2_Meter2,");
            insertStatement.AppendLine("p2_Meter2Unit,");
            insertStatement.AppendLine("p2_Meter3,");
            insertStatement.AppendLine("p2_Meter3Unit,");
            insertStatement.AppendLine("p2_Meter4,");
            insertStatement.AppendLine("p2_Meter4Unit,");
            insertStatement.AppendLine("p2_ThreeTieredBlackPlusColorLevel1Meter,");
            insertStatement.AppendLine("p2_ThreeTieredBlackPlusColorLevel1MeterUnit,");
            insertStatement.AppendLine("p2_ThreeTieredColorLevel2Meter,");
            insertStatement.AppendLine("p2_ThreeTieredColorLevel2MeterUnit,");
            insertStatement.AppendLine("p2_ThreeTieredColorLevel3Meter,");
            insertStatement.AppendLine("p2_ThreeTieredColorLevel3MeterUnit,");
            insertStatement.AppendLine("p2_ThreeTieredLevel1Meter,");
            insertStatement.AppendLine("p2_ThreeTieredLevel1MeterUnit,");
            insertStatement.AppendLine("p2_ThreeTieredLevel2Meter,");
            insertStatement.AppendLine("p2_ThreeTieredLevel2MeterUnit,");
            insertStatement.AppendLine("p2_ThreeTieredLevel3Meter,");
            insertStatement.AppendLine("p2_ThreeTieredLevel3MeterUnit,");
            insertStatement.AppendLine("p2_PrintPolicyPlanID,");
            insertStatement.AppendLine("p2_DnsReverseLookupSucceeded,");
            insertStatement.AppendLine("p2_PrinterRecValue,");
            insertStatement.AppendLine("p2_PrintPolicyPlanUseDefault,");
            insertStatement.AppendLine("p2_AreaCoveragePercentageCyan,");
            insertStatement.AppendLine("p2_AreaCoveragePercentageMagenta,");
            insertStatement.AppendLine("p2_AreaCoveragePercentageYellow,");
            insertStatement.AppendLine("p2_AreaCoveragePercentageBlack,");
            insertStatement.AppendLine("p2_RemoteConsolePanelValue,");
            // The last column has no trailing comma. Moving it or adding a column after it needs a
            // comma fix here and in the values list.
            insertStatement.AppendLine("p2_cloneFileEnabled");
			insertStatement.AppendLine(") values (");
			// Every @ name used here needs a matching parameter added further down. Extra
			// parameters are harmless, but a missing one makes the statement fail.
			insertStatement.AppendLine("@p2_printerID,");
			insertStatement.AppendLine("@p2_discoveryProtocol,");
			insertStatement.AppendLine("@p2_IPAddressSource,");
			insertStatement.AppendLine("@p2_largePageCount,");
			insertStatement.AppendLine("@p2_largePageCountUnit,");
			insertStatement.AppendLine("@p2_largePageCountMono,");
			insertStatement.AppendLine("@p2_largePageCountMonoUnit,");
			insertStatement.AppendLine("@p2_largePageCountColor,");
			insertStatement.AppendLine("@p2_largePageCountColorUnit,");
			insertStatement.AppendLine("@p2_largeCopyCountMono,");
			insertStatement.AppendLine("@p2_largeCopyCountMonoUnit,");
			insertStatement.AppendLine("@p2_largeCopyCountColor,");
			insertStatement.AppendLine("@p2_largeCopyCountColorUnit,");
			insertStatement.AppendLine("@p2_largePrintCountMono,");
			insertStatement.AppendLine("@p2_largePrintCountMonoUnit,");
			insertStatement.AppendLine("@p2_largePrintCountColor,");
			insertStatement.AppendLine("@p2_largePrintCountColorUnit,");
			insertStatement.AppendLine("@p2_largeAnalogFaxCount,");
			insertStatement.AppendLine("@p2_largeAnalogFaxCountUnit,");
			insertStatement.AppendLine("@p2_DayLightSavingsValue,");
			insertStatement.AppendLine("@p2_DevUNCOffsetEnum,");
			insertStatement.AppendLine("@p2_suppliesStatusMask,");
			insertStatement.AppendLine("@p2_sslEnabled,");
			insertStatement.AppendLine("@p2_SheetCount,");
			insertStatement.AppendLine("@p2_SheetCountUnit,");
			insertStatement.AppendLine("@p2_FaxImpressions,");
			insertStatement.AppendLine("@p2_FaxImpressionsUnit,");
			insertStatement.AppendLine("@p2_FaxImagesReceived,");
			insertStatement.AppendLine("@p2_FaxImagesReceivedUnit,");
			insertStatement.AppendLine("@p2_EmbeddedFaxImpressions,");
			insertStatement.AppendLine("@p2_EmbeddedFaxImpressionsUnit,");
			insertStatement.AppendLine("@p2_EmbeddedFaxImagesReceived,");
			insertStatement.AppendLine("@p2_EmbeddedFaxImagesReceivedUnit,");
			insertStatement.AppendLine("@p2_EmbeddedFax2SidedSheets,");
			insertStatement.AppendLine("@p2_EmbeddedFax2SidedSheetsUnit,");
			insertStatement.AppendLine("@p2_ServerFaxImagesReceived,");
			insertStatement.AppendLine("@p2_ServerFaxImagesReceivedUnit,");
			insertStatement.AppendLine("@p2_ServerFaxImpressions,");
			insertStatement.AppendLine("@p2_ServerFaxImpressionsUnit,");
			insertStatement.AppendLine("@p2_InternetFaxImagesReceived,");
			insertStatement.AppendLine("@p2_InternetFaxImagesReceivedUnit,");
			insertStatement.AppendLine("@p2_InternetFaxImpressions,");
			insertStatement.AppendLine("@p2_InternetFaxImpressionsUnit,");
			insertStatement.AppendLine("@p2_ScannedImagesStored,");
			insertStatement.AppendLine("@p2_ScannedImagesStoredUnit,");
			insertStatement.AppendLine("@p2_IPv4,");
			insertStatement.AppendLine("@p2_IPv6,");
			insertStatement.AppendLine("@p2_LastKnownIPv6,");
			insertStatement.AppendLine("@p2_IPv6Prefix,");
			insertStatement.AppendLine("@p2_IPv6NetworkAddress,");
			insertStatement.AppendLine("@p2_firmWareUpgradeEnabled,");
			insertStatement.AppendLine("@p2_IPv6AddressChanged,");
			insertStatement.AppendLine("@p2_DetailedMeterReadDate,");
			insertStatement.AppendLine("@p2_EipEnabled,");
			insertStatement.AppendLine("@p2_ChargebackPriceMono,");
			insertStatement.AppendLine("@p2_ChargebackPriceColor,");
			insertStatement.AppendLine("@p2_CartridgesUsedCyanCount,");
			insertStatement.AppendLine("@p2_CartridgesUsedCyanUnits,");
			insertStatement.AppendLine("@p2_CartridgesUsedMagentaCount,");
			insertStatement.AppendLine("@p2_CartridgesUsedMagentaUnits,");
			insertStatement.AppendLine("@p2_CartridgesUsedYellowCount,");
			insertStatement.AppendLine("@p2_CartridgesUsedYellowUnits,");
			insertStatement.AppendLine("@p2_CartridgesUsedBlackCount,");
			insertStatement.AppendLine("@p2_CartridgesUsedBlackUnits,");
			insertStatement.AppendLine("@p2_ImpressionsBelowSet,");
			insertStatement.AppendLine("@p2_ImpressionsBelowSetUnits,");
			insertStatement.AppendLine("@p2_ImpressionsBelowSetDescription,");
			insertStatement.AppendLine("@p2_Meter1,");
			insertStatement.AppendLine("@p2_Meter1Unit,");
			insertStatement.AppendLine("@p2_Meter2,");
			insertStatement.AppendLine("@p2_Meter2Unit,");
			insertStatement.AppendLine("@p2_Meter3,");
			insertStatement.AppendLine("@p2_Meter3Unit,");
			insertStatement.AppendLine("@p2_Meter4,");
			insertStatement.AppendLine("@p2_Meter4Unit,");
			insertStatement.AppendLine("@p2_ThreeTieredBlackPlusColorLevel1Meter,");
			insertStatement.AppendLine("@p2_ThreeTieredBlackPlusColorLevel1MeterUnit,");
			insertStatement.AppendLine("@p2_ThreeTieredColorLevel2Meter,");
			insertStatement.AppendLine("@p2_ThreeTieredColorLevel2MeterUnit,");
			insertStatement.AppendLine("@p2_ThreeTieredColorLevel3Meter,");
			insertStatement.AppendLine("@p2_ThreeTieredColorLevel3MeterUnit,");
			insertStatement.AppendLine("@p2_ThreeTieredLevel1Meter,");
			insertStatement.AppendLine("@p2_ThreeTieredLevel1MeterUnit,");
			insertStatement.AppendLine("@p2_ThreeTieredLevel2Meter,");
			insertStatement.AppendLine("@p2_ThreeTieredLevel2MeterUnit,");
			insertStatement.AppendLine("@p2_ThreeTieredLevel3Meter,");
			insertStatement.AppendLine("@p2_ThreeTieredLevel3MeterUnit,");
			insertStatement.AppendLine("@p2_PrintPolicyPlanID,");
			insertStatement.AppendLine("@p2_DnsReverseLookupSucceeded,");
			insertStatement.AppendLine("@p2_PrinterRecValue,");
			insertStatement.AppendLine("@p2_PrintPolicyPlanUseDefault,");
			insertStatement.AppendLine("@p2_AreaCoveragePercentageCyan,");
			insertStatement.AppendLine("@p2_AreaCoveragePercentageMagenta,");
			insertStatement.AppendLine("@p2_AreaCoveragePercentageYellow,");
			insertStatement.AppendLine("@p2_AreaCoveragePercentageBlack,");
            insertStatement.AppendLine("@p2_RemoteConsolePanelValue,");
            insertStatement.AppendLine("@p2_cloneFileEnabled");
            // AppendLine places each item on its own line, so the finished text has a line break
            // after every column.
            insertStatement.AppendLine(")");
			                    
			// Every column is rewritten, not only those that changed. Any value another writer
			// stored in between is overwritten with this instance's value.
			updateStatement.AppendLine("UPDATE [Printer2] SET ");
			// The key is set to itself. Because the WHERE clause uses the same parameter, the key
			// never changes here.
			updateStatement.AppendLine("p2_printerID = @p2_printerID,");
			updateStatement.AppendLine("p2_discoveryProtocol = @p2_discoveryProtocol,");
			updateStatement.AppendLine("p2_IPAddressSource = @p2_IPAddressSource,");
			updateStatement.AppendLine("p2_largePageCount = @p2_largePageCount,");
			updateStatement.AppendLine("p2_largePageCountUnit = @p2_largePageCountUnit,");
			updateStatement.AppendLine("p2_largePageCountMono = @p2_largePageCountMono,");
			updateStatement.AppendLine("p2_largePageCountMonoUnit = @p2_largePageCountMonoUnit,");
			updateStatement.AppendLine("p2_largePageCountColor = @p2_largePageCountColor,");
			updateStatement.AppendLine("p2_largePageCountColorUnit = @p2_largePageCountColorUnit,");
			updateStatement.AppendLine("p2_largeCopyCountMono = @p2_largeCopyCountMono,");
			updateStatement.AppendLine("p2_largeCopyCountMonoUnit = @p2_largeCopyCountMonoUnit,");
			updateStatement.AppendLine("p2_largeCopyCountColor = @p2_largeCopyCountColor,");
			updateStatement.AppendLine("p2_largeCopyCountColorUnit = @p2_largeCopyCountColorUnit,");
			updateStatement.AppendLine("p2_largePrintCountMono = @p2_largePrintCountMono,");
			updateStatement.AppendLine("p2_largePrintCountMonoUnit = @p2_largePrintCountMonoUnit,");
			updateStatement.AppendLine("p2_largePrintCountColor = @p2_largePrintCountColor,");
			updateStatement.AppendLine("p2_largePrintCountColorUnit = @p2_largePrintCountColorUnit,");
			updateStatement.AppendLine("p2_largeAnalogFaxCount = @p2_largeAnalogFaxCount,");
			updateStatement.AppendLine("p2_largeAnalogFaxCountUnit = @p2_largeAnalogFaxCountUnit,");
			updateStatement.AppendLine("p2_DayLightSavingsValue = @p2_DayLightSavingsValue,");
			updateStatement.AppendLine("p2_DevUNCOffsetEnum = @p2_DevUNCOffsetEnum,");
			updateStatement.AppendLine("p2_suppliesStatusMask = @p2_suppliesStatusMask,");
			updateStatement.AppendLine("p2_sslEnabled = @p2_sslEnabled,");
			updateStatement.AppendLine("p2_SheetCount = @p2_SheetCount,");
			updateStatement.AppendLine("p2_SheetCountUnit = @p2_SheetCountUnit,");
			updateStatement.AppendLine("p2_FaxImpressions = @p2_FaxImpressions,");
			updateStatement.AppendLine("p2_FaxImpressionsUnit = @p2_FaxImpressionsUnit,");
			updateStatement.AppendLine("p2_FaxImagesReceived = @p2_FaxImagesReceived,");
			updateStatement.AppendLine("p2_FaxImagesReceivedUnit = @p2_FaxImagesReceivedUnit,");
			updateStatement.AppendLine("p2_EmbeddedFaxImpressions = @p2_EmbeddedFaxImpressions,");
			updateStatement.AppendLine("p2_EmbeddedFaxImpressionsUnit = @p2_EmbeddedFaxImpressionsUnit,");
			updateStatement.AppendLine("p2_EmbeddedFaxImagesReceived = @p2_EmbeddedFaxImagesReceived,");
			updateStatement.AppendLine("p2_EmbeddedFaxImagesReceivedUnit = @p2_EmbeddedFaxImagesReceivedUnit,");
			updateStatement.AppendLine("p2_EmbeddedFax2SidedSheets = @p2_EmbeddedFax2SidedSheets,");
			updateStatement.AppendLine("p2_EmbeddedFax2SidedSheetsUnit = @p2_EmbeddedFax2SidedSheetsUnit,");
			updateStatement.AppendLine("p2_ServerFaxImagesReceived = @p2_ServerFaxImagesReceived,");
			updateStatement.AppendLine("p2_ServerFaxImagesReceivedUnit = @p2_ServerFaxImagesReceivedUnit,");
			updateStatement.AppendLine("p2_ServerFaxImpressions = @p2_ServerFaxImpressions,");
			updateStatement.AppendLine("p2_ServerFaxImpressionsUnit = @p2_ServerFaxImpressionsUnit,");
			updateStatement.AppendLine("p2_InternetFaxImagesReceived = @p2_InternetFaxImagesReceived,");
			updateStatement.AppendLine("p2_InternetFaxImagesReceivedUnit = @p2_InternetFaxImagesReceivedUnit,");
			updateStatement.AppendLine("p2_InternetFaxImpressions = @p2_InternetFaxImpressions,");
			updateStatement.AppendLine("p2_InternetFaxImpressionsUnit = @p2_InternetFaxImpressionsUnit,");
			updateStatement.AppendLine("p2_ScannedImagesStored = @p2_ScannedImagesStored,");
			updateStatement.AppendLine("p2_ScannedImagesStoredUnit = @p2_ScannedImagesStoredUnit,");
			updateStatement.AppendLine("p2_IPv4 = @p2_IPv4,");
			updateStatement.AppendLine("p2_IPv6 = @p2_IPv6,");
			updateStatement.AppendLine("p2_LastKnownIPv6 = @p2_LastKnownIPv6,");
			updateStatement.AppendLine("p2_IPv6Prefix = @p2_IPv6Prefix,");
			updateStatement.AppendLine("p2_IPv6NetworkAddress = @p2_IPv6NetworkAddress,");
			updateStatement.AppendLine("p2_firmWareUpgradeEnabled = @p2_firmWareUpgradeEnabled,");
			updateStatement.AppendLine("p2_IPv6AddressChanged = @p2_IPv6AddressChanged,");
			updateStatement.AppendLine("p2_DetailedMeterReadDate = @p2_DetailedMeterReadDate,");
			updateStatement.AppendLine("p2_EipEnabled = @p2_EipEnabled,");
			updateStatement.AppendLine("p2_ChargebackPriceMono = @p2_ChargebackPriceMono,");
			updateStatement.AppendLine("p2_ChargebackPriceColor = @p2_ChargebackPriceColor,");
			updateStatement.AppendLine("p2_CartridgesUsedCyanCount = @p2_CartridgesUsedCyanCount,");
			updateStatement.AppendLine("p2_CartridgesUsedCyanUnits = @p2_CartridgesUsedCyanUnits,");
			updateStatement.AppendLine("p2_CartridgesUsedMagentaCount = @p2_CartridgesUsedMagentaCount,");
			updateStatement.AppendLine("p2_CartridgesUsedMagentaUnits = @p2_CartridgesUsedMagentaUnits,");
			updateStatement.AppendLine("p2_CartridgesUsedYellowCount = @p2_CartridgesUsedYellowCount,");
			updateStatement.AppendLine("p2_CartridgesUsedYellowUnits = @p2_CartridgesUsedYellowUnits,");
			updateStatement.AppendLine("p2_CartridgesUsedBlackCount = @p2_CartridgesUsedBlackCount,");
			updateStatement.AppendLine("p2_CartridgesUsedBlackUnits = @p2_CartridgesUsedBlackUnits,");
			updateStatement.AppendLine("p2_ImpressionsBelowSet = @p2_ImpressionsBelowSet,");
			updateStatement.AppendLine("p2_ImpressionsBelowSetUnits = @p2_ImpressionsBelowSetUnits,");
			updateStatement.AppendLine("p2_ImpressionsBelowSetDescription = @p2_ImpressionsBelowSetDescription,");
			updateStatement.AppendLine("p2_Meter1 = @p2_Meter1,");
			updateStatement.AppendLine("p2_Meter1Unit = @p2_Meter1Unit,");
			updateStatement.AppendLine("p2_Meter2 = @p2_Meter2,");
			updateStatement.AppendLine("p2_Meter2Unit = @p2_Meter2Unit,");
			updateStatement.AppendLine("p2_Meter3 = @p2_Meter3,");
			updateStatement.AppendLine("p2_Meter3Unit = @p2_Meter3Unit,");
			updateStatement.AppendLine("p2_Meter4 = @p2_Meter4,");
			updateStatement.AppendLine("p2_Meter4Unit = @p2_Meter4Unit,");
			updateStatement.AppendLine("p2_ThreeTieredBlackPlusColorLevel1Meter = @p2_ThreeTieredBlackPlusColorLevel1Meter,");
			updateStatement.AppendLine("p2_ThreeTieredBlackPlusColorLevel1MeterUnit = @p2_ThreeTieredBlackPlusColorLevel1MeterUnit,");
			updateStatement.AppendLine("p2_ThreeTieredColorLevel2Meter = @p2_ThreeTieredColorLevel2Meter,");
			updateStatement.AppendLine("p2_ThreeTieredColorLevel2MeterUnit = @p2_ThreeTieredColorLevel2MeterUnit,");
			updateStatement.AppendLine("p2_ThreeTieredColorLevel3Meter = @p2_ThreeTieredColorLevel3Meter,");
			updateStatement.AppendLine("p2_ThreeTieredColorLevel3MeterUnit = @p2_ThreeTieredColorLevel3MeterUnit,");
			updateStatement.AppendLine("p2_ThreeTieredLevel1Meter = @p2_ThreeTieredLevel1Meter,");
			updateStatement.AppendLine("p2_ThreeTieredLevel1MeterUnit = @p2_ThreeTieredLevel1MeterUnit,");
			updateStatement.AppendLine("p2_ThreeTieredLevel2Meter = @p2_ThreeTieredLevel2Meter,");
			updateStatement.AppendLine("p2_ThreeTieredLevel2MeterUnit = @p2_ThreeTieredLevel2MeterUnit,");
			updateStatement.AppendLine("p2_ThreeTieredLevel3Meter = @p2_ThreeTieredLevel3Meter,");
			updateStatement.AppendLine("p2_ThreeTieredLevel3MeterUnit = @p2_ThreeTieredLevel3MeterUnit,");
			updateStatement.AppendLine("p2_PrintPolicyPlanID = @p2_PrintPolicyPlanID,");
			updateStatement.AppendLine("p2_DnsReverseLookupSucceeded = @p2_DnsReverseLookupSucceeded,");
			updateStatement.AppendLine("p2_PrinterRecValue = @p2_PrinterRecValue,");
			updateStatement.AppendLine("p2_PrintPolicyPlanUseDefault = @p2_PrintPolicyPlanUseDefault,");
			updateStatement.AppendLine("p2_AreaCoveragePercentageCyan = @p2_AreaCoveragePercentageCyan,");
			updateStatement.AppendLine("p2_AreaCoveragePercentageMagenta = @p2_AreaCoveragePercentageMagenta,");
			updateStatement.AppendLine("p2_AreaCoveragePercentageYellow = @p2_AreaCoveragePercentageYellow,");
			updateStatement.AppendLine("p2_AreaCoveragePercentageBlack = @p2_AreaCoveragePercentageBlack,");
            updateStatement.AppendLine("p2_RemoteConsolePanelValue = @p2_RemoteConsolePanelValue,");
            // No trailing comma before WHERE. A column added after this one must move the comma.
            updateStatement.AppendLine("p2_cloneFileEnabled = @p2_cloneFileEnabled");
            updateStatement.AppendLine("WHERE");
            // The key is assumed to be unique. If it is not, every matching row receives the same
            // values.
            updateStatement.AppendLine("p2_printerID = @p2_printerID");
			
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                // hasUpdated only reflects the count taken a moment earlier on a separate
                // connection.
                if (hasUpdated)
                {
                    upsertStatement.AppendLine(updateStatement.ToString());
                }
                else
                {
                    upsertStatement.AppendLine(insertStatement.ToString());
                }
            }
            else
            {
                // The existence test and the write run in one batch on one command, so the client
                // needs no separate read. Both branches share the parameter set added below.
                upsertStatement.AppendLine("if not exists(select p2_printerID from [Printer2] where p2_printerID = @p2_printerID)");
                upsertStatement.AppendLine("BEGIN");
                upsertStatement.AppendLine(insertStatement.ToString());
                upsertStatement.AppendLine("END");
                upsertStatement.AppendLine("ELSE");
                upsertStatement.AppendLine("BEGIN");
                upsertStatement.AppendLine(updateStatement.ToString());
                upsertStatement.AppendLine("END");
            }

            // Assigned before the out call only so it has a value. FormatString's output replaces
            // it and becomes the command text.
            string SQLFinal = "";
            SecurityCommonDMData.FormatString(out SQLFinal, upsertStatement.ToString(), true);

            // A new connection is opened for the write. On the SQL Server Compact path, the count
            // above used a different connection.
            using (IDbConnection cn = factory.CreateConnection())
            {
                cn.ConnectionString = connectionString;
                using (IDbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = SQLFinal;
                    cmd.CommandType = System.Data.CommandType.Text;

                	// One parameter is added per column. The same set serves both the insert and
                	// the update, and the server path's existence check reuses @p2_printerID.
                	IDbDataParameter param;
					param = cmd.CreateParameter();
					param.ParameterName = "@p2_printerID";
					param.Value = printer2.p2_printerID; ;
					cmd.Parameters.Add(param);
					                // Values are passed as boxed CLR values with no DbType set, so
					                // each parameter type is inferred from the value's type: int,
					                // long, double, bool, string or DateTime.
					                param = cmd.CreateParameter();
                param.ParameterName = "@p2_discoveryProtocol";
                param.Value = printer2.p2_discoveryProtocol; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_IPAddressSource";
                param.Value = printer2.p2_IPAddressSource; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_largePageCount";
                param.Value = printer2.p2_largePageCount; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_largePageCountUnit";
                param.Value = printer2.p2_largePageCountUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_largePageCountMono";
                param.Value = printer2.p2_largePageCountMono; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_largePageCountMonoUnit";
                param.Value = printer2.p2_largePageCountMonoUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_largePageCountColor";
                param.Value = printer2.p2_largePageCountColor; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_largePageCountColorUnit";
                param.Value = printer2.p2_largePageCountColorUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_largeCopyCountMono";
                param.Value = printer2.p2_largeCopyCountMono; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_largeCopyCountMonoUnit";
                param.Value = printer2.p2_largeCopyCountMonoUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_largeCopyCountColor";
                param.Value = printer2.p2_largeCopyCountColor; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_largeCopyCountColorUnit";
                param.Value = printer2.p2_largeCopyCountColorUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_largePrintCountMono";
                param.Value = printer2.p2_largePrintCountMono; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_largePrintCountMonoUnit";
                param.Value = printer2.p2_largePrintCountMonoUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_largePrintCountColor";
                param.Value = printer2.p2_largePrintCountColor; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_largePrintCountColorUnit";
                param.Value = printer2.p2_largePrintCountColorUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_largeAnalogFaxCount";
                param.Value = printer2.p2_largeAnalogFaxCount; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_largeAnalogFaxCountUnit";
                param.Value = printer2.p2_largeAnalogFaxCountUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_DayLightSavingsValue";
                param.Value = printer2.p2_DayLightSavingsValue; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_DevUNCOffsetEnum";
                param.Value = printer2.p2_DevUNCOffsetEnum; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_suppliesStatusMask";
                param.Value = printer2.p2_suppliesStatusMask; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_sslEnabled";
                param.Value = printer2.p2_sslEnabled; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_SheetCount";
                param.Value = printer2.p2_SheetCount; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_SheetCountUnit";
                param.Value = printer2.p2_SheetCountUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_FaxImpressions";
                param.Value = printer2.p2_FaxImpressions; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_FaxImpressionsUnit";
                param.Value = printer2.p2_FaxImpressionsUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_FaxImagesReceived";
                param.Value = printer2.p2_FaxImagesReceived; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_FaxImagesReceivedUnit";
                param.Value = printer2.p2_FaxImagesReceivedUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_EmbeddedFaxImpressions";
                param.Value = printer2.p2_EmbeddedFaxImpressions; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_EmbeddedFaxImpressionsUnit";
                param.Value = printer2.p2_EmbeddedFaxImpressionsUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_EmbeddedFaxImagesReceived";
                param.Value = printer2.p2_EmbeddedFaxImagesReceived; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_EmbeddedFaxImagesReceivedUnit";
                param.Value = printer2.p2_EmbeddedFaxImagesReceivedUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_EmbeddedFax2SidedSheets";
                param.Value = printer2.p2_EmbeddedFax2SidedSheets; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_EmbeddedFax2SidedSheetsUnit";
                param.Value = printer2.p2_EmbeddedFax2SidedSheetsUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ServerFaxImagesReceived";
                param.Value = printer2.p2_ServerFaxImagesReceived; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ServerFaxImagesReceivedUnit";
                param.Value = printer2.p2_ServerFaxImagesReceivedUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ServerFaxImpressions";
                param.Value = printer2.p2_ServerFaxImpressions; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ServerFaxImpressionsUnit";
                param.Value = printer2.p2_ServerFaxImpressionsUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_InternetFaxImagesReceived";
                param.Value = printer2.p2_InternetFaxImagesReceived; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_InternetFaxImagesReceivedUnit";
                param.Value = printer2.p2_InternetFaxImagesReceivedUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_InternetFaxImpressions";
                param.Value = printer2.p2_InternetFaxImpressions; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_InternetFaxImpressionsUnit";
                param.Value = printer2.p2_InternetFaxImpressionsUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ScannedImagesStored";
                param.Value = printer2.p2_ScannedImagesStored; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ScannedImagesStoredUnit";
                param.Value = printer2.p2_ScannedImagesStoredUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_IPv4";
                // Property values are never null through the setters, so the empty string, not
                // DBNull, is written for a missing address.
                param.Value = printer2.p2_IPv4; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_IPv6";
                param.Value = printer2.p2_IPv6; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_LastKnownIPv6";
                param.Value = printer2.p2_LastKnownIPv6; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_IPv6Prefix";
                param.Value = printer2.p2_IPv6Prefix; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_IPv6NetworkAddress";
                param.Value = printer2.p2_IPv6NetworkAddress; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_firmWareUpgradeEnabled";
                param.Value = printer2.p2_firmWareUpgradeEnabled; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_IPv6AddressChanged";
                param.Value = printer2.p2_IPv6AddressChanged; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_DetailedMeterReadDate";
                // Raises DateTime.MinValue and other too-early dates to the SQL datetime minimum,
                // which the datetime column can hold. For example, an unset date of year 1 is
                // stored as 1753-01-01, and reads back as that date rather than as year 1.
                param.Value = printer2.p2_DetailedMeterReadDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : printer2.p2_DetailedMeterReadDate; 
				;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_EipEnabled";
                param.Value = printer2.p2_EipEnabled; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ChargebackPriceMono";
                // A price of -1 means no price was read, and it is stored as -1.
                param.Value = printer2.p2_ChargebackPriceMono; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ChargebackPriceColor";
                param.Value = printer2.p2_ChargebackPriceColor; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_CartridgesUsedCyanCount";
                param.Value = printer2.p2_CartridgesUsedCyanCount; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_CartridgesUsedCyanUnits";
                param.Value = printer2.p2_CartridgesUsedCyanUnits; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_CartridgesUsedMagentaCount";
                param.Value = printer2.p2_CartridgesUsedMagentaCount; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_CartridgesUsedMagentaUnits";
                param.Value = printer2.p2_CartridgesUsedMagentaUnits; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_CartridgesUsedYellowCount";
                param.Value = printer2.p2_CartridgesUsedYellowCount; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_CartridgesUsedYellowUnits";
                param.Value = printer2.p2_CartridgesUsedYellowUnits; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_CartridgesUsedBlackCount";
                param.Value = printer2.p2_CartridgesUsedBlackCount; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_CartridgesUsedBlackUnits";
                param.Value = printer2.p2_CartridgesUsedBlackUnits; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ImpressionsBelowSet";
                param.Value = printer2.p2_ImpressionsBelowSet; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ImpressionsBelowSetUnits";
                param.Value = printer2.p2_ImpressionsBelowSetUnits; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ImpressionsBelowSetDescription";
                param.Value = printer2.p2_ImpressionsBelowSetDescription; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_Meter1";
                param.Value = printer2.p2_Meter1; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_Meter1Unit";
                param.Value = printer2.p2_Meter1Unit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_Meter2";
                param.Value = printer2.p2_Meter2; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_Meter2Unit";
                param.Value = printer2.p2_Meter2Unit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_Meter3";
                param.Value = printer2.p2_Meter3; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_Meter3Unit";
                param.Value = printer2.p2_Meter3Unit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_Meter4";
                param.Value = printer2.p2_Meter4; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_Meter4Unit";
                param.Value = printer2.p2_Meter4Unit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ThreeTieredBlackPlusColorLevel1Meter";
                param.Value = printer2.p2_ThreeTieredBlackPlusColorLevel1Meter; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ThreeTieredBlackPlusColorLevel1MeterUnit";
                param.Value = printer2.p2_ThreeTieredBlackPlusColorLevel1MeterUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ThreeTieredColorLevel2Meter";
                param.Value = printer2.p2_ThreeTieredColorLevel2Meter; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ThreeTieredColorLevel2MeterUnit";
                param.Value = printer2.p2_ThreeTieredColorLevel2MeterUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ThreeTieredColorLevel3Meter";
                param.Value = printer2.p2_ThreeTieredColorLevel3Meter; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ThreeTieredColorLevel3MeterUnit";
                param.Value = printer2.p2_ThreeTieredColorLevel3MeterUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ThreeTieredLevel1Meter";
                param.Value = printer2.p2_ThreeTieredLevel1Meter; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ThreeTieredLevel1MeterUnit";
                param.Value = printer2.p2_ThreeTieredLevel1MeterUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ThreeTieredLevel2Meter";
                param.Value = printer2.p2_ThreeTieredLevel2Meter; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ThreeTieredLevel2MeterUnit";
                param.Value = printer2.p2_ThreeTieredLevel2MeterUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ThreeTieredLevel3Meter";
                param.Value = printer2.p2_ThreeTieredLevel3Meter; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_ThreeTieredLevel3MeterUnit";
                param.Value = printer2.p2_ThreeTieredLevel3MeterUnit; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_PrintPolicyPlanID";
                param.Value = printer2.p2_PrintPolicyPlanID; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_DnsReverseLookupSucceeded";
                param.Value = printer2.p2_DnsReverseLookupSucceeded; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_PrinterRecValue";
                param.Value = printer2.p2_PrinterRecValue; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_PrintPolicyPlanUseDefault";
                param.Value = printer2.p2_PrintPolicyPlanUseDefault; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_AreaCoveragePercentageCyan";
                param.Value = printer2.p2_AreaCoveragePercentageCyan; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_AreaCoveragePercentageMagenta";
                param.Value = printer2.p2_AreaCoveragePercentageMagenta; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_AreaCoveragePercentageYellow";
                param.Value = printer2.p2_AreaCoveragePercentageYellow; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_AreaCoveragePercentageBlack";
                param.Value = printer2.p2_AreaCoveragePercentageBlack; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_RemoteConsolePanelValue";
                param.Value = printer2.p2_RemoteConsolePanelValue; ;
                cmd.Parameters.Add(param);
                                param = cmd.CreateParameter();
                param.ParameterName = "@p2_cloneFileEnabled";
                param.Value = printer2.p2_cloneFileEnabled; ;
                cmd.Parameters.Add(param);
                                // Opened only after every parameter is attached. The statement
                                // runs once, and its row count is not checked.
                                cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Gets a single Printer2 object given the primary key value.
        /// </summary>
		public static Printer2 GetByIdentity(int p2_printerid)
        {
            // Uses the same configured database as SaveToDB.
            System.Data.Common.DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;

            Printer2 p2 = new Printer2();
            // Set through the property, so the placeholder returned for a missing row has _Changed
            // true whenever the key differs from -1. A Save on it would insert the key with
            // default values.
            p2.p2_printerID = p2_printerid;

            using (IDbConnection cn = factory.CreateConnection())
            {
                cn.ConnectionString = connectionString;
                using (IDbCommand cmd = cn.CreateCommand())
                {
                    // select * feeds SetFromDataReader, which reads columns by name. The table
                    // must contain every column listed there, or the indexer throws.
                    cmd.CommandText = "select * from [Printer2] where p2_printerID = @p2_printerID";
                    cmd.CommandType = System.Data.CommandType.Text;
                    IDbDataParameter param = cmd.CreateParameter();
                    param.ParameterName = "@p2_printerID";
                    param.Value = p2_printerid;
                    cmd.Parameters.Add(param);

                    cmd.Connection.Open();
                    using (System.Data.IDataReader dr = cmd.ExecuteReader())
                    {
                        // If several rows match, the last one read wins. If none match, the
                        // placeholder with IsNew true is returned.
                        while (dr.Read())
                        {
                            //populate the class from the data reader
                            p2 = SetFromDataReader(dr);
                            // SetFromDataReader always yields IsNew true, so this is where a found
                            // row is marked as existing.
                            p2._IsNew = false;
                        }
                    }
                    // Closed explicitly inside the using block. Disposal would close it anyway.
                    cmd.Connection.Close();
                }

            }
            // The result is never null. Check IsNew to tell a found row from a placeholder.
            return p2;
        }
        /// <summary>
        /// IPv4 is not a key, so several printers may match and only the last row read is returned.
        /// If none match, the placeholder carries the searched address, with key -1 and IsNew true.
        /// </summary>
        public static Printer2 GetByp2_IPv4(string p2_ipv4)
        {
            System.Data.Common.DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;

            Printer2 p2 = new Printer2();
            // Set through the setter; a null address is passed to the query as it is.
            // Searching for "" finds rows whose IPv4 was stored empty.
            p2.p2_IPv4 = p2_ipv4;

            using (IDbConnection cn = factory.CreateConnection())
            {
                cn.ConnectionString = connectionString;
                using (IDbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "select * from [Printer2] where p2_IPv4 = @p2_IPv4";
                    cmd.CommandType = System.Data.CommandType.Text;
                    IDbDataParameter param = cmd.CreateParameter();
                    param.ParameterName = "@p2_IPv4";
                    param.Value = p2_ipv4;
                    cmd.Parameters.Add(param);

                    cmd.Connection.Open();
                    using (System.Data.IDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            //populate the class from the data reader
                            p2 = SetFromDataReader(dr);
                            // Marks the found row as existing so callers can tell it from the
                            // placeholder.
                            p2._IsNew = false;
                        }
                    }
                    cmd.Connection.Close();
                }

            }
            return p2;
        }
        /// <summary>
        /// Same contract as the IPv4 lookup. The last matching row wins, and when nothing matches
        /// the placeholder carries the searched address.
        /// </summary>
        public static Printer2 GetByp2_IPv6(string p2_ipv6)
        {
            System.Data.Common.DbProviderFactory factory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;

            Printer2 p2 = new Printer2();
            // A null argument is passed to the query as it is. An empty string matches
            // rows whose IPv6 was stored empty, which is how unset addresses are saved.
            p2.p2_IPv6 = p2_ipv6;

            using (IDbConnection cn = factory.CreateConnection())
            {
                cn.ConnectionString = connectionString;
                using (IDbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "select * from [Printer2] where p2_IPv6 = @p2_IPv6";
                    cmd.CommandType = System.Data.CommandType.Text;
                    IDbDataParameter param = cmd.CreateParameter();
                    param.ParameterName = "@p2_IPv6";
                    param.Value = p2_ipv6;
                    cmd.Parameters.Add(param);

                    cmd.Connection.Open();
                    using (System.Data.IDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            //populate the class from the data reader
                            p2 = SetFromDataReader(dr);
                            // Marks the found row as existing so callers can tell it from the
                            // placeholder.
                            p2._IsNew = false;
                        }
                    }
                    cmd.Connection.Close();
                }

            }
            return p2;
        }


        #endregion
    }
}
