#pragma warning disable 1591

namespace Obrefen.DeviceManagement.Data.SQL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.printer")]
	public partial class printer : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _p_printerID;
		
		private int _p_type;
		
		private string _p_macAddress;
		
		private string _p_ipAddress;
		
		private string _p_ipSort;
		
		private string _p_lastIPAddress;
		
		private bool _p_ipAddressChanged;
		
		private string _p_subnetAddress;
		
		private string _p_subnetSort;
		
		private string _p_ipxAddress;
		
		private string _p_ipxNetwork;
		
		private string _p_ipxServerName;
		
		private System.Nullable<int> _p_manufacturerID;
		
		private string _p_model;
		
		private string _p_description;
		
		private string _p_sysObjectID;
		
		private string _p_printerName;
		
		private string _p_dnsName;
		
		private string _p_serialNumber;
		
		private bool _p_serialNumberOverride;
		
		private string _p_location;
		
		private long _p_statusID;
		
		private long _p_immediateStatusID;
		
		private int _p_statusStringID;
		
		private string _p_icon;
		
		private string _p_assetTag;
		
		private System.Nullable<long> _p_pageCount;
		
		private System.Nullable<int> _p_pageCountUnit;
		
		private System.Nullable<long> _p_pageCountMono;
		
		private System.Nullable<int> _p_pageCountMonoUnit;
		
		private System.Nullable<long> _p_pageCountColor;
		
		private System.Nullable<int> _p_pageCountColorUnit;
		
		private System.DateTime _p_discoveryDate;
		
		private int _p_discoveryMethod;
		
		private System.DateTime _p_lastComm;
		
		private System.DateTime _p_lastCommAttempt;
		
		private string _p_firmware;
		
		private bool _p_firmwareOverride;
		
		private string _p_getCommunityStr;
		
		private string _p_setCommunityStr;
		
		private string _p_trapCommunityStr;
		
		private int _p_colorCapable;
		
		private int _p_duplexCapable;
		
		private int _p_finishingCap;
		
		private System.Nullable<int> _p_advertisedPPM;
		
		private System.Nullable<int> _p_utilizationRate;
		
		private int _p_targetVolume;
		
		private long _p_copyCount;
		
		private int _p_copyCountUnit;
		
		private long _p_copyCountMono;
		
		private int _p_copyCountMonoUnit;
		
		private long _p_copyCountColor;
		
		private int _p_copyCountColorUnit;
		
		private long _p_printCount;
		
		private int _p_printCountUnit;
		
		private long _p_printCountMono;
		
		private int _p_printCountMonoUnit;
		
		private long _p_printCountColor;
		
		private int _p_printCountColorUnit;
		
		private long _p_scanCount;
		
		private int _p_scanCountUnit;
		
		private long _p_scanToFileCount;
		
		private int _p_scanToFileCountUnit;
		
		private long _p_scanToEmailCount;
		
		private int _p_scanToEmailCountUnit;
		
		private long _p_scanToFaxCount;
		
		private int _p_scanToFaxCountUnit;
		
		private long _p_scanToIFaxCount;
		
		private int _p_scanToIFaxCountUnit;
		
		private long _p_faxCount;
		
		private int _p_faxCountUnit;
		
		private long _p_faxSentCount;
		
		private int _p_faxSentCountUnit;
		
		private long _p_faxRecvCount;
		
		private int _p_faxRecvCountUnit;
		
		private string _p_deviceLanguage;
		
		private string _p_prtMibLang;
		
		private string _p_prtMibCountry;
		
		private string _p_prtConsoleLang;
		
		private string _p_prtConsoleCountry;
		
		private int _p_prtMarkerMarkTech;
		
		private int _p_hrMemorySize;
		
		private int _p_webEnabled;
		
		private int _p_scanInstalled;
		
		private int _p_advFinisherInstalled;
		
		private int _p_faxInstalled;
		
		private int _p_faxCapable;
		
		private int _p_trapsInstalled;
		
		private int _p_trapsCapable;
		
		private string _p_sysContact;
		
		private System.DateTime _p_sysUpTime;
		
		private long _p_powerOnCount;
		
		private string _p_deviceTimeZone;
		
		private int _p_fixedDiskPresent;
		
		private long _p_fixedDiskSize;
		
		private int _p_scanFileCapable;
		
		private int _p_scanEmailCapable;
		
		private int _p_scanLanFaxCapable;
		
		private int _p_scanIFaxCapable;
		
		private System.Guid _p_uniqueID;
		
		private string _p_ipGateway;
		
		private string _p_subnetMask;
		
		private System.Nullable<int> _p_colorPPM;
		
		private string _p_faxDescr;
		
		private string _p_faxPhoneNumber;
		
		private System.Nullable<long> _p_faxStatusID;
		
		private System.Nullable<int> _p_faxStatusStringID;
		
		private string _p_faxIcon;
		
		private string _p_scannerDescr;
		
		private System.Nullable<long> _p_scannerStatusID;
		
		private System.Nullable<int> _p_scannerStatusStringID;
		
		private string _p_scannerIcon;
		
		private System.Nullable<long> _p_printCountDuplex;
		
		private System.Nullable<int> _p_printCountDuplexUnit;
		
		private System.Nullable<long> _p_pageCountDuplex;
		
		private System.Nullable<int> _p_pageCountDuplexUnit;
		
		private System.Nullable<long> _p_copyCountDuplex;
		
		private System.Nullable<int> _p_copyCountDuplexUnit;
		
		private System.Nullable<int> _p_duplexPct;
		
		private string _p_customerAssetNumber;
		
		private string _p_obrefenAssetNumber;
		
		private int _p_discoveryType;
		
		private System.Nullable<long> _p_totalImpressionsCount;
		
		private System.Nullable<int> _p_totalImpressionsCountUnit;
		
		private bool _p_managed;
		
		private string _p_associationID;
		
		private string _p_serialNumberScrubbed;
		
		private System.DateTime _p_lastModified;
		
		private System.Nullable<System.DateTime> _p_basicMeterReadDate;
		
		private bool _p_inBillingUnit;
		
		private bool _p_lockdown;
		
		private int _p_pagePackPINCapable;
		
		private int _p_pagePackPINEnabled;
		
		private int _p_pagePackPINService;
		
		private string _p_ppPIN;
		
		private System.Nullable<bool> _p_suppliesRetrieved;
		
		private string _p_faxPhoneNumber2;
		
		private string _p_prtLUIKeyboardLang;
		
		private System.Nullable<int> _p_prtAllowFeatureInstallationFile;
		
		private System.Nullable<int> _p_accountEnabled;
		
		private string _p_serviceTag;
		
		private EntityRef<PrinterCustomColumn> _PrinterCustomColumn;
		
		private EntitySet<PrinterSnmp> _PrinterSnmps;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void Onp_printerIDChanging(int value);
    partial void Onp_printerIDChanged();
    partial void Onp_typeChanging(int value);
    partial void Onp_typeChanged();
    partial void Onp_macAddressChanging(string value);
    partial void Onp_macAddressChanged();
    partial void Onp_ipAddressChanging(string value);
    partial void Onp_ipAddressChanged();
    partial void Onp_ipSortChanging(string value);
    partial void Onp_ipSortChanged();
    partial void Onp_lastIPAddressChanging(string value);
    partial void Onp_lastIPAddressChanged();
    partial void Onp_ipAddressChangedChanging(bool value);
    partial void Onp_ipAddressChangedChanged();
    partial void Onp_subnetAddressChanging(string value);
    partial void Onp_subnetAddressChanged();
    partial void Onp_subnetSortChanging(string value);
    partial void Onp_subnetSortChanged();
    partial void Onp_ipxAddressChanging(string value);
    partial void Onp_ipxAddressChanged();
    partial void Onp_ipxNetworkChanging(string value);
    partial void Onp_ipxNetworkChanged();
    partial void Onp_ipxServerNameChanging(string value);
    partial void Onp_ipxServerNameChanged();
    partial void Onp_manufacturerIDChanging(System.Nullable<int> value);
    partial void Onp_manufacturerIDChanged();
    partial void Onp_modelChanging(string value);
    partial void Onp_modelChanged();
    partial void Onp_descriptionChanging(string value);
    partial void Onp_descriptionChanged();
    partial void Onp_sysObjectIDChanging(string value);
    partial void Onp_sysObjectIDChanged();
    partial void Onp_printerNameChanging(string value);
    partial void Onp_printerNameChanged();
    partial void Onp_dnsNameChanging(string value);
    partial void Onp_dnsNameChanged();
    partial void Onp_serialNumberChanging(string value);
    partial void Onp_serialNumberChanged();
    partial void Onp_serialNumberOverrideChanging(bool value);
    partial void Onp_serialNumberOverrideChanged();
    partial void Onp_locationChanging(string value);
    partial void Onp_locationChanged();
    partial void Onp_statusIDChanging(long value);
    partial void Onp_statusIDChanged();
    partial void Onp_immediateStatusIDChanging(long value);
    partial void Onp_immediateStatusIDChanged();
    partial void Onp_statusStringIDChanging(int value);
    partial void Onp_statusStringIDChanged();
    partial void Onp_iconChanging(string value);
    partial void Onp_iconChanged();
    partial void Onp_assetTagChanging(string value);
    partial void Onp_assetTagChanged();
    partial void Onp_pageCountChanging(System.Nullable<long> value);
    partial void Onp_pageCountChanged();
    partial void Onp_pageCountUnitChanging(System.Nullable<int> value);
    partial void Onp_pageCountUnitChanged();
    partial void Onp_pageCountMonoChanging(System.Nullable<long> value);
    partial void Onp_pageCountMonoChanged();
    partial void Onp_pageCountMonoUnitChanging(System.Nullable<int> value);
    partial void Onp_pageCountMonoUnitChanged();
    partial void Onp_pageCountColorChanging(System.Nullable<long> value);
    partial void Onp_pageCountColorChanged();
    partial void Onp_pageCountColorUnitChanging(System.Nullable<int> value);
    partial void Onp_pageCountColorUnitChanged();
    partial void Onp_discoveryDateChanging(System.DateTime value);
    partial void Onp_discoveryDateChanged();
    partial void Onp_discoveryMethodChanging(int value);
    partial void Onp_discoveryMethodChanged();
    partial void Onp_lastCommChanging(System.DateTime value);
    partial void Onp_lastCommChanged();
    partial void Onp_lastCommAttemptChanging(System.DateTime value);
    partial void Onp_lastCommAttemptChanged();
    partial void Onp_firmwareChanging(string value);
    partial void Onp_firmwareChanged();
    partial void Onp_firmwareOverrideChanging(bool value);
    partial void Onp_firmwareOverrideChanged();
    partial void Onp_getCommunityStrChanging(string value);
    partial void Onp_getCommunityStrChanged();
    partial void Onp_setCommunityStrChanging(string value);
    partial void Onp_setCommunityStrChanged();
    partial void Onp_trapCommunityStrChanging(string value);
    partial void Onp_trapCommunityStrChanged();
    partial void Onp_colorCapableChanging(int value);
    partial void Onp_colorCapableChanged();
    partial void Onp_duplexCapableChanging(int value);
    partial void Onp_duplexCapableChanged();
    partial void Onp_finishingCapChanging(int value);
    partial void Onp_finishingCapChanged();
    partial void Onp_advertisedPPMChanging(System.Nullable<int> value);
    partial void Onp_advertisedPPMChanged();
    partial void Onp_utilizationRateChanging(System.Nullable<int> value);
    partial void Onp_utilizationRateChanged();
    partial void Onp_targetVolumeChanging(int value);
    partial void Onp_targetVolumeChanged();
    partial void Onp_copyCountChanging(long value);
    partial void Onp_copyCountChanged();
    partial void Onp_copyCountUnitChanging(int value);
    partial void Onp_copyCountUnitChanged();
    partial void Onp_copyCountMonoChanging(long value);
    partial void Onp_copyCountMonoChanged();
    partial void Onp_copyCountMonoUnitChanging(int value);
    partial void Onp_copyCountMonoUnitChanged();
    partial void Onp_copyCountColorChanging(long value);
    partial void Onp_copyCountColorChanged();
    partial void Onp_copyCountColorUnitChanging(int value);
    partial void Onp_copyCountColorUnitChanged();
    partial void Onp_printCountChanging(long value);
    partial void Onp_printCountChanged();
    partial void Onp_printCountUnitChanging(int value);
    partial void Onp_printCountUnitChanged();
    partial void Onp_printCountMonoChanging(long value);
    partial void Onp_printCountMonoChanged();
    partial void Onp_printCountMonoUnitChanging(int value);
    partial void Onp_printCountMonoUnitChanged();
    partial void Onp_printCountColorChanging(long value);
    partial void Onp_printCountColorChanged();
    partial void Onp_printCountColorUnitChanging(int value);
    partial void Onp_printCountColorUnitChanged();
    partial void Onp_scanCountChanging(long value);
    partial void Onp_scanCountChanged();
    partial void Onp_scanCountUnitChanging(int value);
    partial void Onp_scanCountUnitChanged();
    partial void Onp_scanToFileCountChanging(long value);
    partial void Onp_scanToFileCountChanged();
    partial void Onp_scanToFileCountUnitChanging(int value);
    partial void Onp_scanToFileCountUnitChanged();
    partial void Onp_scanToEmailCountChanging(long value);
    partial void Onp_scanToEmailCountChanged();
    partial void Onp_scanToEmailCountUnitChanging(int value);
    partial void Onp_scanToEmailCountUnitChanged();
    partial void Onp_scanToFaxCountChanging(long value);
    partial void Onp_scanToFaxCountChanged();
    partial void Onp_scanToFaxCountUnitChanging(int value);
    partial void Onp_scanToFaxCountUnitChanged();
    partial void Onp_scanToIFaxCountChanging(long value);
    partial void Onp_scanToIFaxCountChanged();
    partial void Onp_scanToIFaxCountUnitChanging(int value);
    partial void Onp_scanToIFaxCountUnitChanged();
    partial void Onp_faxCountChanging(long value);
    partial void Onp_faxCountChanged();
    partial void Onp_faxCountUnitChanging(int value);
    partial void Onp_faxCountUnitChanged();
    partial void Onp_faxSentCountChanging(long value);
    partial void Onp_faxSentCountChanged();
    partial void Onp_faxSentCountUnitChanging(int value);
    partial void Onp_faxSentCountUnitChanged();
    partial void Onp_faxRecvCountChanging(long value);
    partial void Onp_faxRecvCountChanged();
    partial void Onp_faxRecvCountUnitChanging(int value);
    partial void Onp_faxRecvCountUnitChanged();
    partial void Onp_deviceLanguageChanging(string value);
    partial void Onp_deviceLanguageChanged();
    partial void Onp_prtMibLangChanging(string value);
    partial void Onp_prtMibLangChanged();
    partial void Onp_prtMibCountryChanging(string value);
    partial void Onp_prtMibCountryChanged();
    partial void Onp_prtConsoleLangChanging(string value);
    partial void Onp_prtConsoleLangChanged();
    partial void Onp_prtConsoleCountryChanging(string value);
    partial void Onp_prtConsoleCountryChanged();
    partial void Onp_prtMarkerMarkTechChanging(int value);
    partial void Onp_prtMarkerMarkTechChanged();
    partial void Onp_hrMemorySizeChanging(int value);
    partial void Onp_hrMemorySizeChanged();
    partial void Onp_webEnabledChanging(int value);
    partial void Onp_webEnabledChanged();
    partial void Onp_scanInstalledChanging(int value);
    partial void Onp_scanInstalledChanged();
    partial void Onp_advFinisherInstalledChanging(int value);
    partial void Onp_advFinisherInstalledChanged();
    partial void Onp_faxInstalledChanging(int value);
    partial void Onp_faxInstalledChanged();
    partial void Onp_faxCapableChanging(int value);
    partial void Onp_faxCapableChanged();
    partial void Onp_trapsInstalledChanging(int value);
    partial void Onp_trapsInstalledChanged();
    partial void Onp_trapsCapableChanging(int value);
    partial void Onp_trapsCapableChanged();
    partial void Onp_sysContactChanging(string value);
    partial void Onp_sysContactChanged();
    partial void Onp_sysUpTimeChanging(System.DateTime value);
    partial void Onp_sysUpTimeChanged();
    partial void Onp_powerOnCountChanging(long value);
    partial void Onp_powerOnCountChanged();
    partial void Onp_deviceTimeZoneChanging(string value);
    partial void Onp_deviceTimeZoneChanged();
    partial void Onp_fixedDiskPresentChanging(int value);
    partial void Onp_fixedDiskPresentChanged();
    partial void Onp_fixedDiskSizeChanging(long value);
    partial void Onp_fixedDiskSizeChanged();
    partial void Onp_scanFileCapableChanging(int value);
    partial void Onp_scanFileCapableChanged();
    partial void Onp_scanEmailCapableChanging(int value);
    partial void Onp_scanEmailCapableChanged();
    partial void Onp_scanLanFaxCapableChanging(int value);
    partial void Onp_scanLanFaxCapableChanged();
    partial void Onp_scanIFaxCapableChanging(int value);
    partial void Onp_scanIFaxCapableChanged();
    partial void Onp_uniqueIDChanging(System.Guid value);
    partial void Onp_uniqueIDChanged();
    partial void Onp_ipGatewayChanging(string value);
    partial void Onp_ipGatewayChanged();
    partial void Onp_subnetMaskChanging(string value);
    partial void Onp_subnetMaskChanged();
    partial void Onp_colorPPMChanging(System.Nullable<int> value);
    partial void Onp_colorPPMChanged();
    partial void Onp_faxDescrChanging(string value);
    partial void Onp_faxDescrChanged();
    partial void Onp_faxPhoneNumberChanging(string value);
    partial void Onp_faxPhoneNumberChanged();
    partial void Onp_faxStatusIDChanging(System.Nullable<long> value);
    partial void Onp_faxStatusIDChanged();
    partial void Onp_faxStatusStringIDChanging(System.Nullable<int> value);
    partial void Onp_faxStatusStringIDChanged();
    partial void Onp_faxIconChanging(string value);
    partial void Onp_faxIconChanged();
    partial void Onp_scannerDescrChanging(string value);
    partial void Onp_scannerDescrChanged();
    partial void Onp_scannerStatusIDChanging(System.Nullable<long> value);
    partial void Onp_scannerStatusIDChanged();
    partial void Onp_scannerStatusStringIDChanging(System.Nullable<int> value);
    partial void Onp_scannerStatusStringIDChanged();
    partial void Onp_scannerIconChanging(string value);
    partial void Onp_scannerIconChanged();
    partial void Onp_printCountDuplexChanging(System.Nullable<long> value);
    partial void Onp_printCountDuplexChanged();
    partial void Onp_printCountDuplexUnitChanging(System.Nullable<int> value);
    partial void Onp_printCountDuplexUnitChanged();
    partial void Onp_pageCountDuplexChanging(System.Nullable<long> value);
    partial void Onp_pageCountDuplexChanged();
    partial void Onp_pageCountDuplexUnitChanging(System.Nullable<int> value);
    partial void Onp_pageCountDuplexUnitChanged();
    partial void Onp_copyCountDuplexChanging(System.Nullable<long> value);
    partial void Onp_copyCountDuplexChanged();
    partial void Onp_copyCountDuplexUnitChanging(System.Nullable<int> value);
    partial void Onp_copyCountDuplexUnitChanged();
    partial void Onp_duplexPctChanging(System.Nullable<int> value);
    partial void Onp_duplexPctChanged();
    partial void Onp_customerAssetNumberChanging(string value);
    partial void Onp_customerAssetNumberChanged();
    partial void Onp_obrefenAssetNumberChanging(string value);
    partial void Onp_obrefenAssetNumberChanged();
    partial void Onp_discoveryTypeChanging(int value);
    partial void Onp_discoveryTypeChanged();
    partial void Onp_totalImpressionsCountChanging(System.Nullable<long> value);
    partial void Onp_totalImpressionsCountChanged();
    partial void Onp_totalImpressionsCountUnitChanging(System.Nullable<int> value);
    partial void Onp_totalImpressionsCountUnitChanged();
    partial void Onp_managedChanging(bool value);
    partial void Onp_managedChanged();
    partial void Onp_associationIDChanging(string value);
    partial void Onp_associationIDChanged();
    partial void Onp_serialNumberScrubbedChanging(string value);
    partial void Onp_serialNumberScrubbedChanged();
    partial void Onp_lastModifiedChanging(System.DateTime value);
    partial void Onp_lastModifiedChanged();
    partial void Onp_basicMeterReadDateChanging(System.Nullable<System.DateTime> value);
    partial void Onp_basicMeterReadDateChanged();
    partial void Onp_inBillingUnitChanging(bool value);
    partial void Onp_inBillingUnitChanged();
    partial void Onp_lockdownChanging(bool value);
    partial void Onp_lockdownChanged();
    partial void Onp_pagePackPINCapableChanging(int value);
    partial void Onp_pagePackPINCapableChanged();
    partial void Onp_pagePackPINEnabledChanging(int value);
    partial void Onp_pagePackPINEnabledChanged();
    partial void Onp_pagePackPINServiceChanging(int value);
    partial void Onp_pagePackPINServiceChanged();
    partial void Onp_ppPINChanging(string value);
    partial void Onp_ppPINChanged();
    partial void Onp_suppliesRetrievedChanging(System.Nullable<bool> value);
    partial void Onp_suppliesRetrievedChanged();
    partial void Onp_faxPhoneNumber2Changing(string value);
    partial void Onp_faxPhoneNumber2Changed();
    partial void Onp_prtLUIKeyboardLangChanging(string value);
    partial void Onp_prtLUIKeyboardLangChanged();
    partial void Onp_prtAllowFeatureInstallationFileChanging(System.Nullable<int> value);
    partial void Onp_prtAllowFeatureInstallationFileChanged();
    partial void Onp_accountEnabledChanging(System.Nullable<int> value);
    partial void Onp_accountEnabledChanged();
    partial void Onp_serviceTagChanging(string value);
    partial void Onp_serviceTagChanged();
    #endregion
		
		public printer()
		{
			this._PrinterCustomColumn = default(EntityRef<PrinterCustomColumn>);
			this._PrinterSnmps = new EntitySet<PrinterSnmp>(new Action<PrinterSnmp>(this.attach_PrinterSnmps), new Action<PrinterSnmp>(this.detach_PrinterSnmps));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_printerID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int p_printerID
		{
			get
			{
				return this._p_printerID;
			}
			set
			{
				if ((this._p_printerID != value))
				{
					this.Onp_printerIDChanging(value);
					this.SendPropertyChanging();
					this._p_printerID = value;
					this.SendPropertyChanged("p_printerID");
					this.Onp_printerIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_type", DbType="Int NOT NULL")]
		public int p_type
		{
			get
			{
				return this._p_type;
			}
			set
			{
				if ((this._p_type != value))
				{
					this.Onp_typeChanging(value);
					this.SendPropertyChanging();
					this._p_type = value;
					this.SendPropertyChanged("p_type");
					this.Onp_typeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_macAddress", DbType="Char(12)")]
		public string p_macAddress
		{
			get
			{
				return this._p_macAddress;
			}
			set
			{
				if ((this._p_macAddress != value))
				{
					this.Onp_macAddressChanging(value);
					this.SendPropertyChanging();
					this._p_macAddress = value;
					this.SendPropertyChanged("p_macAddress");
					this.Onp_macAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_ipAddress", DbType="VarChar(39)")]
		public string p_ipAddress
		{
			get
			{
				return this._p_ipAddress;
			}
			set
			{
				if ((this._p_ipAddress != value))
				{
					this.Onp_ipAddressChanging(value);
					this.SendPropertyChanging();
					this._p_ipAddress = value;
					this.SendPropertyChanged("p_ipAddress");
					this.Onp_ipAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_ipSort", DbType="Char(32)")]
		public string p_ipSort
		{
			get
			{
				return this._p_ipSort;
			}
			set
			{
				if ((this._p_ipSort != value))
				{
					this.Onp_ipSortChanging(value);
					this.SendPropertyChanging();
					this._p_ipSort = value;
					this.SendPropertyChanged("p_ipSort");
					this.Onp_ipSortChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_lastIPAddress", DbType="VarChar(15)")]
		public string p_lastIPAddress
		{
			get
			{
				return this._p_lastIPAddress;
			}
			set
			{
				if ((this._p_lastIPAddress != value))
				{
					this.Onp_lastIPAddressChanging(value);
					this.SendPropertyChanging();
					this._p_lastIPAddress = value;
					this.SendPropertyChanged("p_lastIPAddress");
					this.Onp_lastIPAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_ipAddressChanged", DbType="Bit NOT NULL")]
		public bool p_ipAddressChanged
		{
			get
			{
				return this._p_ipAddressChanged;
			}
			set
			{
				if ((this._p_ipAddressChanged != value))
				{
					this.Onp_ipAddressChangedChanging(value);
					this.SendPropertyChanging();
					this._p_ipAddressChanged = value;
					this.SendPropertyChanged("p_ipAddressChanged");
					this.Onp_ipAddressChangedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_subnetAddress", DbType="VarChar(15)")]
		public string p_subnetAddress
		{
			get
			{
				return this._p_subnetAddress;
			}
			set
			{
				if ((this._p_subnetAddress != value))
				{
					this.Onp_subnetAddressChanging(value);
					this.SendPropertyChanging();
					this._p_subnetAddress = value;
					this.SendPropertyChanged("p_subnetAddress");
					this.Onp_subnetAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_subnetSort", DbType="Char(8)")]
		public string p_subnetSort
		{
			get
			{
				return this._p_subnetSort;
			}
			set
			{
				if ((this._p_subnetSort != value))
				{
					this.Onp_subnetSortChanging(value);
					this.SendPropertyChanging();
					this._p_subnetSort = value;
					this.SendPropertyChanged("p_subnetSort");
					this.Onp_subnetSortChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_ipxAddress", DbType="VarChar(12)")]
		public string p_ipxAddress
		{
			get
			{
				return this._p_ipxAddress;
			}
			set
			{
				if ((this._p_ipxAddress != value))
				{
					this.Onp_ipxAddressChanging(value);
					this.SendPropertyChanging();
					this._p_ipxAddress = value;
					this.SendPropertyChanged("p_ipxAddress");
					this.Onp_ipxAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_ipxNetwork", DbType="VarChar(8)")]
		public string p_ipxNetwork
		{
			get
			{
				return this._p_ipxNetwork;
			}
			set
			{
				if ((this._p_ipxNetwork != value))
				{
					this.Onp_ipxNetworkChanging(value);
					this.SendPropertyChanging();
					this._p_ipxNetwork = value;
					this.SendPropertyChanged("p_ipxNetwork");
					this.Onp_ipxNetworkChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_ipxServerName", DbType="VarChar(255)")]
		public string p_ipxServerName
		{
			get
			{
				return this._p_ipxServerName;
			}
			set
			{
				if ((this._p_ipxServerName != value))
				{
					this.Onp_ipxServerNameChanging(value);
					this.SendPropertyChanging();
					this._p_ipxServerName = value;
					this.SendPropertyChanged("p_ipxServerName");
					this.Onp_ipxServerNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_manufacturerID", DbType="Int")]
		public System.Nullable<int> p_manufacturerID
		{
			get
			{
				return this._p_manufacturerID;
			}
			set
			{
				if ((this._p_manufacturerID != value))
				{
					this.Onp_manufacturerIDChanging(value);
					this.SendPropertyChanging();
					this._p_manufacturerID = value;
					this.SendPropertyChanged("p_manufacturerID");
					this.Onp_manufacturerIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_model", DbType="NVarChar(255)")]
		public string p_model
		{
			get
			{
				return this._p_model;
			}
			set
			{
				if ((this._p_model != value))
				{
					this.Onp_modelChanging(value);
					this.SendPropertyChanging();
					this._p_model = value;
					this.SendPropertyChanged("p_model");
					this.Onp_modelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_description", DbType="NVarChar(255)")]
		public string p_description
		{
			get
			{
				return this._p_description;
			}
			set
			{
				if ((this._p_description != value))
				{
					this.Onp_descriptionChanging(value);
					this.SendPropertyChanging();
					this._p_description = value;
					this.SendPropertyChanged("p_description");
					this.Onp_descriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_sysObjectID", DbType="VarChar(255)")]
		public string p_sysObjectID
		{
			get
			{
				return this._p_sysObjectID;
			}
			set
			{
				if ((this._p_sysObjectID != value))
				{
					this.Onp_sysObjectIDChanging(value);
					this.SendPropertyChanging();
					this._p_sysObjectID = value;
					this.SendPropertyChanged("p_sysObjectID");
					this.Onp_sysObjectIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_printerName", DbType="NVarChar(255)")]
		public string p_printerName
		{
			get
			{
				return this._p_printerName;
			}
			set
			{
				if ((this._p_printerName != value))
				{
					this.Onp_printerNameChanging(value);
					this.SendPropertyChanging();
					this._p_printerName = value;
					this.SendPropertyChanged("p_printerName");
					this.Onp_printerNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_dnsName", DbType="VarChar(255)")]
		public string p_dnsName
		{
			get
			{
				return this._p_dnsName;
			}
			set
			{
				if ((this._p_dnsName != value))
				{
					this.Onp_dnsNameChanging(value);
					this.SendPropertyChanging();
					this._p_dnsName = value;
					this.SendPropertyChanged("p_dnsName");
					this.Onp_dnsNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_serialNumber", DbType="NVarChar(255)")]
		public string p_serialNumber
		{
			get
			{
				return this._p_serialNumber;
			}
			set
			{
				if ((this._p_serialNumber != value))
				{
					this.Onp_serialNumberChanging(value);
					this.SendPropertyChanging();
					this._p_serialNumber = value;
					this.SendPropertyChanged("p_serialNumber");
					this.Onp_serialNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_serialNumberOverride", DbType="Bit NOT NULL")]
		public bool p_serialNumberOverride
		{
			get
			{
				return this._p_serialNumberOverride;
			}
			set
			{
				if ((this._p_serialNumberOverride != value))
				{
					this.Onp_serialNumberOverrideChanging(value);
					this.SendPropertyChanging();
					this._p_serialNumberOverride = value;
					this.SendPropertyChanged("p_serialNumberOverride");
					this.Onp_serialNumberOverrideChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_location", DbType="NVarChar(255)")]
		public string p_location
		{
			get
			{
				return this._p_location;
			}
			set
			{
				if ((this._p_location != value))
				{
					this.Onp_locationChanging(value);
					this.SendPropertyChanging();
					this._p_location = value;
					this.SendPropertyChanged("p_location");
					this.Onp_locationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_statusID", DbType="BigInt NOT NULL")]
		public long p_statusID
		{
			get
			{
				return this._p_statusID;
			}
			set
			{
				if ((this._p_statusID != value))
				{
					this.Onp_statusIDChanging(value);
					this.SendPropertyChanging();
					this._p_statusID = value;
					this.SendPropertyChanged("p_statusID");
					this.Onp_statusIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_immediateStatusID", DbType="BigInt NOT NULL")]
		public long p_immediateStatusID
		{
			get
			{
				return this._p_immediateStatusID;
			}
			set
			{
				if ((this._p_immediateStatusID != value))
				{
					this.Onp_immediateStatusIDChanging(value);
					this.SendPropertyChanging();
					this._p_immediateStatusID = value;
					this.SendPropertyChanged("p_immediateStatusID");
					this.Onp_immediateStatusIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_statusStringID", DbType="Int NOT NULL")]
		public int p_statusStringID
		{
			get
			{
				return this._p_statusStringID;
			}
			set
			{
				if ((this._p_statusStringID != value))
				{
					this.Onp_statusStringIDChanging(value);
					this.SendPropertyChanging();
					this._p_statusStringID = value;
					this.SendPropertyChanged("p_statusStringID");
					this.Onp_statusStringIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_icon", DbType="VarChar(32) NOT NULL", CanBeNull=false)]
		public string p_icon
		{
			get
			{
				return this._p_icon;
			}
			set
			{
				if ((this._p_icon != value))
				{
					this.Onp_iconChanging(value);
					this.SendPropertyChanging();
					this._p_icon = value;
					this.SendPropertyChanged("p_icon");
					this.Onp_iconChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_assetTag", DbType="NVarChar(128)")]
		public string p_assetTag
		{
			get
			{
				return this._p_assetTag;
			}
			set
			{
				if ((this._p_assetTag != value))
				{
					this.Onp_assetTagChanging(value);
					this.SendPropertyChanging();
					this._p_assetTag = value;
					this.SendPropertyChanged("p_assetTag");
					this.Onp_assetTagChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_pageCount", DbType="BigInt")]
		public System.Nullable<long> p_pageCount
		{
			get
			{
				return this._p_pageCount;
			}
			set
			{
				if ((this._p_pageCount != value))
				{
					this.Onp_pageCountChanging(value);
					this.SendPropertyChanging();
					this._p_pageCount = value;
					this.SendPropertyChanged("p_pageCount");
					this.Onp_pageCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_pageCountUnit", DbType="Int")]
		public System.Nullable<int> p_pageCountUnit
		{
			get
			{
				return this._p_pageCountUnit;
			}
			set
			{
				if ((this._p_pageCountUnit != value))
				{
					this.Onp_pageCountUnitChanging(value);
					this.SendPropertyChanging();
					this._p_pageCountUnit = value;
					this.SendPropertyChanged("p_pageCountUnit");
					this.Onp_pageCountUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_pageCountMono", DbType="BigInt")]
		public System.Nullable<long> p_pageCountMono
		{
			get
			{
				return this._p_pageCountMono;
			}
			set
			{
				if ((this._p_pageCountMono != value))
				{
					this.Onp_pageCountMonoChanging(value);
					this.SendPropertyChanging();
					this._p_pageCountMono = value;
					this.SendPropertyChanged("p_pageCountMono");
					this.Onp_pageCountMonoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_pageCountMonoUnit", DbType="Int")]
		public System.Nullable<int> p_pageCountMonoUnit
		{
			get
			{
				return this._p_pageCountMonoUnit;
			}
			set
			{
				if ((this._p_pageCountMonoUnit != value))
				{
					this.Onp_pageCountMonoUnitChanging(value);
					this.SendPropertyChanging();
					this._p_pageCountMonoUnit = value;
					this.SendPropertyChanged("p_pageCountMonoUnit");
					this.Onp_pageCountMonoUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_pageCountColor", DbType="BigInt")]
		public System.Nullable<long> p_pageCountColor
		{
			get
			{
				return this._p_pageCountColor;
			}
			set
			{
				if ((this._p_pageCountColor != value))
				{
					this.Onp_pageCountColorChanging(value);
					this.SendPropertyChanging();
					this._p_pageCountColor = value;
					this.SendPropertyChanged("p_pageCountColor");
					this.Onp_pageCountColorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_pageCountColorUnit", DbType="Int")]
		public System.Nullable<int> p_pageCountColorUnit
		{
			get
			{
				return this._p_pageCountColorUnit;
			}
			set
			{
				if ((this._p_pageCountColorUnit != value))
				{
					this.Onp_pageCountColorUnitChanging(value);
					this.SendPropertyChanging();
					this._p_pageCountColorUnit = value;
					this.SendPropertyChanged("p_pageCountColorUnit");
					this.Onp_pageCountColorUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_discoveryDate", DbType="DateTime NOT NULL")]
		public System.DateTime p_discoveryDate
		{
			get
			{
				return this._p_discoveryDate;
			}
			set
			{
				if ((this._p_discoveryDate != value))
				{
					this.Onp_discoveryDateChanging(value);
					this.SendPropertyChanging();
					this._p_discoveryDate = value;
					this.SendPropertyChanged("p_discoveryDate");
					this.Onp_discoveryDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_discoveryMethod", DbType="Int NOT NULL")]
		public int p_discoveryMethod
		{
			get
			{
				return this._p_discoveryMethod;
			}
			set
			{
				if ((this._p_discoveryMethod != value))
				{
					this.Onp_discoveryMethodChanging(value);
					this.SendPropertyChanging();
					this._p_discoveryMethod = value;
					this.SendPropertyChanged("p_discoveryMethod");
					this.Onp_discoveryMethodChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_lastComm", DbType="DateTime NOT NULL")]
		public System.DateTime p_lastComm
		{
			get
			{
				return this._p_lastComm;
			}
			set
			{
				if ((this._p_lastComm != value))
				{
					this.Onp_lastCommChanging(value);
					this.SendPropertyChanging();
					this._p_lastComm = value;
					this.SendPropertyChanged("p_lastComm");
					this.Onp_lastCommChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_lastCommAttempt", DbType="DateTime NOT NULL")]
		public System.DateTime p_lastCommAttempt
		{
			get
			{
				return this._p_lastCommAttempt;
			}
			set
			{
				if ((this._p_lastCommAttempt != value))
				{
					this.Onp_lastCommAttemptChanging(value);
					this.SendPropertyChanging();
					this._p_lastCommAttempt = value;
					this.SendPropertyChanged("p_lastCommAttempt");
					this.Onp_lastCommAttemptChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_firmware", DbType="NVarChar(255)")]
		public string p_firmware
		{
			get
			{
				return this._p_firmware;
			}
			set
			{
				if ((this._p_firmware != value))
				{
					this.Onp_firmwareChanging(value);
					this.SendPropertyChanging();
					this._p_firmware = value;
					this.SendPropertyChanged("p_firmware");
					this.Onp_firmwareChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_firmwareOverride", DbType="Bit NOT NULL")]
		public bool p_firmwareOverride
		{
			get
			{
				return this._p_firmwareOverride;
			}
			set
			{
				if ((this._p_firmwareOverride != value))
				{
					this.Onp_firmwareOverrideChanging(value);
					this.SendPropertyChanging();
					this._p_firmwareOverride = value;
					this.SendPropertyChanged("p_firmwareOverride");
					this.Onp_firmwareOverrideChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_getCommunityStr", DbType="NVarChar(255)")]
		public string p_getCommunityStr
		{
			get
			{
				return this._p_getCommunityStr;
			}
			set
			{
				if ((this._p_getCommunityStr != value))
				{
					this.Onp_getCommunityStrChanging(value);
					this.SendPropertyChanging();
					this._p_getCommunityStr = value;
					this.SendPropertyChanged("p_getCommunityStr");
					this.Onp_getCommunityStrChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_setCommunityStr", DbType="NVarChar(255)")]
		public string p_setCommunityStr
		{
			get
			{
				return this._p_setCommunityStr;
			}
			set
			{
				if ((this._p_setCommunityStr != value))
				{
					this.Onp_setCommunityStrChanging(value);
					this.SendPropertyChanging();
					this._p_setCommunityStr = value;
					this.SendPropertyChanged("p_setCommunityStr");
					this.Onp_setCommunityStrChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_trapCommunityStr", DbType="NVarChar(255)")]
		public string p_trapCommunityStr
		{
			get
			{
				return this._p_trapCommunityStr;
			}
			set
			{
				if ((this._p_trapCommunityStr != value))
				{
					this.Onp_trapCommunityStrChanging(value);
					this.SendPropertyChanging();
					this._p_trapCommunityStr = value;
					this.SendPropertyChanged("p_trapCommunityStr");
					this.Onp_trapCommunityStrChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_colorCapable", DbType="Int NOT NULL")]
		public int p_colorCapable
		{
			get
			{
				return this._p_colorCapable;
			}
			set
			{
				if ((this._p_colorCapable != value))
				{
					this.Onp_colorCapableChanging(value);
					this.SendPropertyChanging();
					this._p_colorCapable = value;
					this.SendPropertyChanged("p_colorCapable");
					this.Onp_colorCapableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_duplexCapable", DbType="Int NOT NULL")]
		public int p_duplexCapable
		{
			get
			{
				return this._p_duplexCapable;
			}
			set
			{
				if ((this._p_duplexCapable != value))
				{
					this.Onp_duplexCapableChanging(value);
					this.SendPropertyChanging();
					this._p_duplexCapable = value;
					this.SendPropertyChanged("p_duplexCapable");
					this.Onp_duplexCapableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_finishingCap", DbType="Int NOT NULL")]
		public int p_finishingCap
		{
			get
			{
				return this._p_finishingCap;
			}
			set
			{
				if ((this._p_finishingCap != value))
				{
					this.Onp_finishingCapChanging(value);
					this.SendPropertyChanging();
					this._p_finishingCap = value;
					this.SendPropertyChanged("p_finishingCap");
					this.Onp_finishingCapChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_advertisedPPM", DbType="Int")]
		public System.Nullable<int> p_advertisedPPM
		{
			get
			{
				return this._p_advertisedPPM;
			}
			set
			{
				if ((this._p_advertisedPPM != value))
				{
					this.Onp_advertisedPPMChanging(value);
					this.SendPropertyChanging();
					this._p_advertisedPPM = value;
					this.SendPropertyChanged("p_advertisedPPM");
					this.Onp_advertisedPPMChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_utilizationRate", DbType="Int")]
		public System.Nullable<int> p_utilizationRate
		{
			get
			{
				return this._p_utilizationRate;
			}
			set
			{
				if ((this._p_utilizationRate != value))
				{
					this.Onp_utilizationRateChanging(value);
					this.SendPropertyChanging();
					this._p_utilizationRate = value;
					this.SendPropertyChanged("p_utilizationRate");
					this.Onp_utilizationRateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_targetVolume", DbType="Int NOT NULL")]
		public int p_targetVolume
		{
			get
			{
				return this._p_targetVolume;
			}
			set
			{
				if ((this._p_targetVolume != value))
				{
					this.Onp_targetVolumeChanging(value);
					this.SendPropertyChanging();
					this._p_targetVolume = value;
					this.SendPropertyChanged("p_targetVolume");
					this.Onp_targetVolumeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_copyCount", DbType="BigInt NOT NULL")]
		public long p_copyCount
		{
			get
			{
				return this._p_copyCount;
			}
			set
			{
				if ((this._p_copyCount != value))
				{
					this.Onp_copyCountChanging(value);
					this.SendPropertyChanging();
					this._p_copyCount = value;
					this.SendPropertyChanged("p_copyCount");
					this.Onp_copyCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_copyCountUnit", DbType="Int NOT NULL")]
		public int p_copyCountUnit
		{
			get
			{
				return this._p_copyCountUnit;
			}
			set
			{
				if ((this._p_copyCountUnit != value))
				{
					this.Onp_copyCountUnitChanging(value);
					this.SendPropertyChanging();
					this._p_copyCountUnit = value;
					this.SendPropertyChanged("p_copyCountUnit");
					this.Onp_copyCountUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_copyCountMono", DbType="BigInt NOT NULL")]
		public long p_copyCountMono
		{
			get
			{
				return this._p_copyCountMono;
			}
			set
			{
				if ((this._p_copyCountMono != value))
				{
					this.Onp_copyCountMonoChanging(value);
					this.SendPropertyChanging();
					this._p_copyCountMono = value;
					this.SendPropertyChanged("p_copyCountMono");
					this.Onp_copyCountMonoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_copyCountMonoUnit", DbType="Int NOT NULL")]
		public int p_copyCountMonoUnit
		{
			get
			{
				return this._p_copyCountMonoUnit;
			}
			set
			{
				if ((this._p_copyCountMonoUnit != value))
				{
					this.Onp_copyCountMonoUnitChanging(value);
					this.SendPropertyChanging();
					this._p_copyCountMonoUnit = value;
					this.SendPropertyChanged("p_copyCountMonoUnit");
					this.Onp_copyCountMonoUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_copyCountColor", DbType="BigInt NOT NULL")]
		public long p_copyCountColor
		{
			get
			{
				return this._p_copyCountColor;
			}
			set
			{
				if ((this._p_copyCountColor != value))
				{
					this.Onp_copyCountColorChanging(value);
					this.SendPropertyChanging();
					this._p_copyCountColor = value;
					this.SendPropertyChanged("p_copyCountColor");
					this.Onp_copyCountColorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_copyCountColorUnit", DbType="Int NOT NULL")]
		public int p_copyCountColorUnit
		{
			get
			{
				return this._p_copyCountColorUnit;
			}
			set
			{
				if ((this._p_copyCountColorUnit != value))
				{
					this.Onp_copyCountColorUnitChanging(value);
					this.SendPropertyChanging();
					this._p_copyCountColorUnit = value;
					this.SendPropertyChanged("p_copyCountColorUnit");
					this.Onp_copyCountColorUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_printCount", DbType="BigInt NOT NULL")]
		public long p_printCount
		{
			get
			{
				return this._p_printCount;
			}
			set
			{
				if ((this._p_printCount != value))
				{
					this.Onp_printCountChanging(value);
					this.SendPropertyChanging();
					this._p_printCount = value;
					this.SendPropertyChanged("p_printCount");
					this.Onp_printCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_printCountUnit", DbType="Int NOT NULL")]
		public int p_printCountUnit
		{
			get
			{
				return this._p_printCountUnit;
			}
			set
			{
				if ((this._p_printCountUnit != value))
				{
					this.Onp_printCountUnitChanging(value);
					this.SendPropertyChanging();
					this._p_printCountUnit = value;
					this.SendPropertyChanged("p_printCountUnit");
					this.Onp_printCountUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_printCountMono", DbType="BigInt NOT NULL")]
		public long p_printCountMono
		{
			get
			{
				return this._p_printCountMono;
			}
			set
			{
				if ((this._p_printCountMono != value))
				{
					this.Onp_printCountMonoChanging(value);
					this.SendPropertyChanging();
					this._p_printCountMono = value;
					this.SendPropertyChanged("p_printCountMono");
					this.Onp_printCountMonoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_printCountMonoUnit", DbType="Int NOT NULL")]
		public int p_printCountMonoUnit
		{
			get
			{
				return this._p_printCountMonoUnit;
			}
			set
			{
				if ((this._p_printCountMonoUnit != value))
				{
					this.Onp_printCountMonoUnitChanging(value);
					this.SendPropertyChanging();
					this._p_printCountMonoUnit = value;
					this.SendPropertyChanged("p_printCountMonoUnit");
					this.Onp_printCountMonoUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_printCountColor", DbType="BigInt NOT NULL")]
		public long p_printCountColor
		{
			get
			{
				return this._p_printCountColor;
			}
			set
			{
				if ((this._p_printCountColor != value))
				{
					this.Onp_printCountColorChanging(value);
					this.SendPropertyChanging();
					this._p_printCountColor = value;
					this.SendPropertyChanged("p_printCountColor");
					this.Onp_printCountColorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_printCountColorUnit", DbType="Int NOT NULL")]
		public int p_printCountColorUnit
		{
			get
			{
				return this._p_printCountColorUnit;
			}
			set
			{
				if ((this._p_printCountColorUnit != value))
				{
					this.Onp_printCountColorUnitChanging(value);
					this.SendPropertyChanging();
					this._p_printCountColorUnit = value;
					this.SendPropertyChanged("p_printCountColorUnit");
					this.Onp_printCountColorUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scanCount", DbType="BigInt NOT NULL")]
		public long p_scanCount
		{
			get
			{
				return this._p_scanCount;
			}
			set
			{
				if ((this._p_scanCount != value))
				{
					this.Onp_scanCountChanging(value);
					this.SendPropertyChanging();
					this._p_scanCount = value;
					this.SendPropertyChanged("p_scanCount");
					this.Onp_scanCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scanCountUnit", DbType="Int NOT NULL")]
		public int p_scanCountUnit
		{
			get
			{
				return this._p_scanCountUnit;
			}
			set
			{
				if ((this._p_scanCountUnit != value))
				{
					this.Onp_scanCountUnitChanging(value);
					this.SendPropertyChanging();
					this._p_scanCountUnit = value;
					this.SendPropertyChanged("p_scanCountUnit");
					this.Onp_scanCountUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scanToFileCount", DbType="BigInt NOT NULL")]
		public long p_scanToFileCount
		{
			get
			{
				return this._p_scanToFileCount;
			}
			set
			{
				if ((this._p_scanToFileCount != value))
				{
					this.Onp_scanToFileCountChanging(value);
					this.SendPropertyChanging();
					this._p_scanToFileCount = value;
					this.SendPropertyChanged("p_scanToFileCount");
					this.Onp_scanToFileCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scanToFileCountUnit", DbType="Int NOT NULL")]
		public int p_scanToFileCountUnit
		{
			get
			{
				return this._p_scanToFileCountUnit;
			}
			set
			{
				if ((this._p_scanToFileCountUnit != value))
				{
					this.Onp_scanToFileCountUnitChanging(value);
					this.SendPropertyChanging();
					this._p_scanToFileCountUnit = value;
					this.SendPropertyChanged("p_scanToFileCountUnit");
					this.Onp_scanToFileCountUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scanToEmailCount", DbType="BigInt NOT NULL")]
		public long p_scanToEmailCount
		{
			get
			{
				return this._p_scanToEmailCount;
			}
			set
			{
				if ((this._p_scanToEmailCount != value))
				{
					this.Onp_scanToEmailCountChanging(value);
					this.SendPropertyChanging();
					this._p_scanToEmailCount = value;
					this.SendPropertyChanged("p_scanToEmailCount");
					this.Onp_scanToEmailCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scanToEmailCountUnit", DbType="Int NOT NULL")]
		public int p_scanToEmailCountUnit
		{
			get
			{
				return this._p_scanToEmailCountUnit;
			}
			set
			{
				if ((this._p_scanToEmailCountUnit != value))
				{
					this.Onp_scanToEmailCountUnitChanging(value);
					this.SendPropertyChanging();
					this._p_scanToEmailCountUnit = value;
					this.SendPropertyChanged("p_scanToEmailCountUnit");
					this.Onp_scanToEmailCountUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scanToFaxCount", DbType="BigInt NOT NULL")]
		public long p_scanToFaxCount
		{
			get
			{
				return this._p_scanToFaxCount;
			}
			set
			{
				if ((this._p_scanToFaxCount != value))
				{
					this.Onp_scanToFaxCountChanging(value);
					this.SendPropertyChanging();
					this._p_scanToFaxCount = value;
					this.SendPropertyChanged("p_scanToFaxCount");
					this.Onp_scanToFaxCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scanToFaxCountUnit", DbType="Int NOT NULL")]
		public int p_scanToFaxCountUnit
		{
			get
			{
				return this._p_scanToFaxCountUnit;
			}
			set
			{
				if ((this._p_scanToFaxCountUnit != value))
				{
					this.Onp_scanToFaxCountUnitChanging(value);
					this.SendPropertyChanging();
					this._p_scanToFaxCountUnit = value;
					this.SendPropertyChanged("p_scanToFaxCountUnit");
					this.Onp_scanToFaxCountUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scanToIFaxCount", DbType="BigInt NOT NULL")]
		public long p_scanToIFaxCount
		{
			get
			{
				return this._p_scanToIFaxCount;
			}
			set
			{
				if ((this._p_scanToIFaxCount != value))
				{
					this.Onp_scanToIFaxCountChanging(value);
					this.SendPropertyChanging();
					this._p_scanToIFaxCount = value;
					this.SendPropertyChanged("p_scanToIFaxCount");
					this.Onp_scanToIFaxCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scanToIFaxCountUnit", DbType="Int NOT NULL")]
		public int p_scanToIFaxCountUnit
		{
			get
			{
				return this._p_scanToIFaxCountUnit;
			}
			set
			{
				if ((this._p_scanToIFaxCountUnit != value))
				{
					this.Onp_scanToIFaxCountUnitChanging(value);
					this.SendPropertyChanging();
					this._p_scanToIFaxCountUnit = value;
					this.SendPropertyChanged("p_scanToIFaxCountUnit");
					this.Onp_scanToIFaxCountUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_faxCount", DbType="BigInt NOT NULL")]
		public long p_faxCount
		{
			get
			{
				return this._p_faxCount;
			}
			set
			{
				if ((this._p_faxCount != value))
				{
					this.Onp_faxCountChanging(value);
					this.SendPropertyChanging();
					this._p_faxCount = value;
					this.SendPropertyChanged("p_faxCount");
					this.Onp_faxCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_faxCountUnit", DbType="Int NOT NULL")]
		public int p_faxCountUnit
		{
			get
			{
				return this._p_faxCountUnit;
			}
			set
			{
				if ((this._p_faxCountUnit != value))
				{
					this.Onp_faxCountUnitChanging(value);
					this.SendPropertyChanging();
					this._p_faxCountUnit = value;
					this.SendPropertyChanged("p_faxCountUnit");
					this.Onp_faxCountUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_faxSentCount", DbType="BigInt NOT NULL")]
		public long p_faxSentCount
		{
			get
			{
				return this._p_faxSentCount;
			}
			set
			{
				if ((this._p_faxSentCount != value))
				{
					this.Onp_faxSentCountChanging(value);
					this.SendPropertyChanging();
					this._p_faxSentCount = value;
					this.SendPropertyChanged("p_faxSentCount");
					this.Onp_faxSentCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_faxSentCountUnit", DbType="Int NOT NULL")]
		public int p_faxSentCountUnit
		{
			get
			{
				return this._p_faxSentCountUnit;
			}
			set
			{
				if ((this._p_faxSentCountUnit != value))
				{
					this.Onp_faxSentCountUnitChanging(value);
					this.SendPropertyChanging();
					this._p_faxSentCountUnit = value;
					this.SendPropertyChanged("p_faxSentCountUnit");
					this.Onp_faxSentCountUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_faxRecvCount", DbType="BigInt NOT NULL")]
		public long p_faxRecvCount
		{
			get
			{
				return this._p_faxRecvCount;
			}
			set
			{
				if ((this._p_faxRecvCount != value))
				{
					this.Onp_faxRecvCountChanging(value);
					this.SendPropertyChanging();
					this._p_faxRecvCount = value;
					this.SendPropertyChanged("p_faxRecvCount");
					this.Onp_faxRecvCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_faxRecvCountUnit", DbType="Int NOT NULL")]
		public int p_faxRecvCountUnit
		{
			get
			{
				return this._p_faxRecvCountUnit;
			}
			set
			{
				if ((this._p_faxRecvCountUnit != value))
				{
					this.Onp_faxRecvCountUnitChanging(value);
					this.SendPropertyChanging();
					this._p_faxRecvCountUnit = value;
					this.SendPropertyChanged("p_faxRecvCountUnit");
					this.Onp_faxRecvCountUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_deviceLanguage", DbType="NVarChar(50)")]
		public string p_deviceLanguage
		{
			get
			{
				return this._p_deviceLanguage;
			}
			set
			{
				if ((this._p_deviceLanguage != value))
				{
					this.Onp_deviceLanguageChanging(value);
					this.SendPropertyChanging();
					this._p_deviceLanguage = value;
					this.SendPropertyChanged("p_deviceLanguage");
					this.Onp_deviceLanguageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_prtMibLang", DbType="VarChar(4)")]
		public string p_prtMibLang
		{
			get
			{
				return this._p_prtMibLang;
			}
			set
			{
				if ((this._p_prtMibLang != value))
				{
					this.Onp_prtMibLangChanging(value);
					this.SendPropertyChanging();
					this._p_prtMibLang = value;
					this.SendPropertyChanged("p_prtMibLang");
					this.Onp_prtMibLangChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_prtMibCountry", DbType="VarChar(4)")]
		public string p_prtMibCountry
		{
			get
			{
				return this._p_prtMibCountry;
			}
			set
			{
				if ((this._p_prtMibCountry != value))
				{
					this.Onp_prtMibCountryChanging(value);
					this.SendPropertyChanging();
					this._p_prtMibCountry = value;
					this.SendPropertyChanged("p_prtMibCountry");
					this.Onp_prtMibCountryChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_prtConsoleLang", DbType="VarChar(4)")]
		public string p_prtConsoleLang
		{
			get
			{
				return this._p_prtConsoleLang;
			}
			set
			{
				if ((this._p_prtConsoleLang != value))
				{
					this.Onp_prtConsoleLangChanging(value);
					this.SendPropertyChanging();
					this._p_prtConsoleLang = value;
					this.SendPropertyChanged("p_prtConsoleLang");
					this.Onp_prtConsoleLangChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_prtConsoleCountry", DbType="VarChar(4)")]
		public string p_prtConsoleCountry
		{
			get
			{
				return this._p_prtConsoleCountry;
			}
			set
			{
				if ((this._p_prtConsoleCountry != value))
				{
					this.Onp_prtConsoleCountryChanging(value);
					this.SendPropertyChanging();
					this._p_prtConsoleCountry = value;
					this.SendPropertyChanged("p_prtConsoleCountry");
					this.Onp_prtConsoleCountryChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_prtMarkerMarkTech", DbType="Int NOT NULL")]
		public int p_prtMarkerMarkTech
		{
			get
			{
				return this._p_prtMarkerMarkTech;
			}
			set
			{
				if ((this._p_prtMarkerMarkTech != value))
				{
					this.Onp_prtMarkerMarkTechChanging(value);
					this.SendPropertyChanging();
					this._p_prtMarkerMarkTech = value;
					this.SendPropertyChanged("p_prtMarkerMarkTech");
					this.Onp_prtMarkerMarkTechChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_hrMemorySize", DbType="Int NOT NULL")]
		public int p_hrMemorySize
		{
			get
			{
				return this._p_hrMemorySize;
			}
			set
			{
				if ((this._p_hrMemorySize != value))
				{
					this.Onp_hrMemorySizeChanging(value);
					this.SendPropertyChanging();
					this._p_hrMemorySize = value;
					this.SendPropertyChanged("p_hrMemorySize");
					this.Onp_hrMemorySizeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_webEnabled", DbType="Int NOT NULL")]
		public int p_webEnabled
		{
			get
			{
				return this._p_webEnabled;
			}
			set
			{
				if ((this._p_webEnabled != value))
				{
					this.Onp_webEnabledChanging(value);
					this.SendPropertyChanging();
					this._p_webEnabled = value;
					this.SendPropertyChanged("p_webEnabled");
					this.Onp_webEnabledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scanInstalled", DbType="Int NOT NULL")]
		public int p_scanInstalled
		{
			get
			{
				return this._p_scanInstalled;
			}
			set
			{
				if ((this._p_scanInstalled != value))
				{
					this.Onp_scanInstalledChanging(value);
					this.SendPropertyChanging();
					this._p_scanInstalled = value;
					this.SendPropertyChanged("p_scanInstalled");
					this.Onp_scanInstalledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_advFinisherInstalled", DbType="Int NOT NULL")]
		public int p_advFinisherInstalled
		{
			get
			{
				return this._p_advFinisherInstalled;
			}
			set
			{
				if ((this._p_advFinisherInstalled != value))
				{
					this.Onp_advFinisherInstalledChanging(value);
					this.SendPropertyChanging();
					this._p_advFinisherInstalled = value;
					this.SendPropertyChanged("p_advFinisherInstalled");
					this.Onp_advFinisherInstalledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_faxInstalled", DbType="Int NOT NULL")]
		public int p_faxInstalled
		{
			get
			{
				return this._p_faxInstalled;
			}
			set
			{
				if ((this._p_faxInstalled != value))
				{
					this.Onp_faxInstalledChanging(value);
					this.SendPropertyChanging();
					this._p_faxInstalled = value;
					this.SendPropertyChanged("p_faxInstalled");
					this.Onp_faxInstalledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_faxCapable", DbType="Int NOT NULL")]
		public int p_faxCapable
		{
			get
			{
				return this._p_faxCapable;
			}
			set
			{
				if ((this._p_faxCapable != value))
				{
					this.Onp_faxCapableChanging(value);
					this.SendPropertyChanging();
					this._p_faxCapable = value;
					this.SendPropertyChanged("p_faxCapable");
					this.Onp_faxCapableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_trapsInstalled", DbType="Int NOT NULL")]
		public int p_trapsInstalled
		{
			get
			{
				return this._p_trapsInstalled;
			}
			set
			{
				if ((this._p_trapsInstalled != value))
				{
					this.Onp_trapsInstalledChanging(value);
					this.SendPropertyChanging();
					this._p_trapsInstalled = value;
					this.SendPropertyChanged("p_trapsInstalled");
					this.Onp_trapsInstalledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_trapsCapable", DbType="Int NOT NULL")]
		public int p_trapsCapable
		{
			get
			{
				return this._p_trapsCapable;
			}
			set
			{
				if ((this._p_trapsCapable != value))
				{
					this.Onp_trapsCapableChanging(value);
					this.SendPropertyChanging();
					this._p_trapsCapable = value;
					this.SendPropertyChanged("p_trapsCapable");
					this.Onp_trapsCapableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_sysContact", DbType="NVarChar(255)")]
		public string p_sysContact
		{
			get
			{
				return this._p_sysContact;
			}
			set
			{
				if ((this._p_sysContact != value))
				{
					this.Onp_sysContactChanging(value);
					this.SendPropertyChanging();
					this._p_sysContact = value;
					this.SendPropertyChanged("p_sysContact");
					this.Onp_sysContactChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_sysUpTime", DbType="DateTime NOT NULL")]
		public System.DateTime p_sysUpTime
		{
			get
			{
				return this._p_sysUpTime;
			}
			set
			{
				if ((this._p_sysUpTime != value))
				{
					this.Onp_sysUpTimeChanging(value);
					this.SendPropertyChanging();
					this._p_sysUpTime = value;
					this.SendPropertyChanged("p_sysUpTime");
					this.Onp_sysUpTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_powerOnCount", DbType="BigInt NOT NULL")]
		public long p_powerOnCount
		{
			get
			{
				return this._p_powerOnCount;
			}
			set
			{
				if ((this._p_powerOnCount != value))
				{
					this.Onp_powerOnCountChanging(value);
					this.SendPropertyChanging();
					this._p_powerOnCount = value;
					this.SendPropertyChanged("p_powerOnCount");
					this.Onp_powerOnCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_deviceTimeZone", DbType="VarChar(6)")]
		public string p_deviceTimeZone
		{
			get
			{
				return this._p_deviceTimeZone;
			}
			set
			{
				if ((this._p_deviceTimeZone != value))
				{
					this.Onp_deviceTimeZoneChanging(value);
					this.SendPropertyChanging();
					this._p_deviceTimeZone = value;
					this.SendPropertyChanged("p_deviceTimeZone");
					this.Onp_deviceTimeZoneChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_fixedDiskPresent", DbType="Int NOT NULL")]
		public int p_fixedDiskPresent
		{
			get
			{
				return this._p_fixedDiskPresent;
			}
			set
			{
				if ((this._p_fixedDiskPresent != value))
				{
					this.Onp_fixedDiskPresentChanging(value);
					this.SendPropertyChanging();
					this._p_fixedDiskPresent = value;
					this.SendPropertyChanged("p_fixedDiskPresent");
					this.Onp_fixedDiskPresentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_fixedDiskSize", DbType="BigInt NOT NULL")]
		public long p_fixedDiskSize
		{
			get
			{
				return this._p_fixedDiskSize;
			}
			set
			{
				if ((this._p_fixedDiskSize != value))
				{
					this.Onp_fixedDiskSizeChanging(value);
					this.SendPropertyChanging();
					this._p_fixedDiskSize = value;
					this.SendPropertyChanged("p_fixedDiskSize");
					this.Onp_fixedDiskSizeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scanFileCapable", DbType="Int NOT NULL")]
		public int p_scanFileCapable
		{
			get
			{
				return this._p_scanFileCapable;
			}
			set
			{
				if ((this._p_scanFileCapable != value))
				{
					this.Onp_scanFileCapableChanging(value);
					this.SendPropertyChanging();
					this._p_scanFileCapable = value;
					this.SendPropertyChanged("p_scanFileCapable");
					this.Onp_scanFileCapableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scanEmailCapable", DbType="Int NOT NULL")]
		public int p_scanEmailCapable
		{
			get
			{
				return this._p_scanEmailCapable;
			}
			set
			{
				if ((this._p_scanEmailCapable != value))
				{
					this.Onp_scanEmailCapableChanging(value);
					this.SendPropertyChanging();
					this._p_scanEmailCapable = value;
					this.SendPropertyChanged("p_scanEmailCapable");
					this.Onp_scanEmailCapableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scanLanFaxCapable", DbType="Int NOT NULL")]
		public int p_scanLanFaxCapable
		{
			get
			{
				return this._p_scanLanFaxCapable;
			}
			set
			{
				if ((this._p_scanLanFaxCapable != value))
				{
					this.Onp_scanLanFaxCapableChanging(value);
					this.SendPropertyChanging();
					this._p_scanLanFaxCapable = value;
					this.SendPropertyChanged("p_scanLanFaxCapable");
					this.Onp_scanLanFaxCapableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scanIFaxCapable", DbType="Int NOT NULL")]
		public int p_scanIFaxCapable
		{
			get
			{
				return this._p_scanIFaxCapable;
			}
			set
			{
				if ((this._p_scanIFaxCapable != value))
				{
					this.Onp_scanIFaxCapableChanging(value);
					this.SendPropertyChanging();
					this._p_scanIFaxCapable = value;
					this.SendPropertyChanged("p_scanIFaxCapable");
					this.Onp_scanIFaxCapableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_uniqueID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid p_uniqueID
		{
			get
			{
				return this._p_uniqueID;
			}
			set
			{
				if ((this._p_uniqueID != value))
				{
					this.Onp_uniqueIDChanging(value);
					this.SendPropertyChanging();
					this._p_uniqueID = value;
					this.SendPropertyChanged("p_uniqueID");
					this.Onp_uniqueIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_ipGateway", DbType="VarChar(15)")]
		public string p_ipGateway
		{
			get
			{
				return this._p_ipGateway;
			}
			set
			{
				if ((this._p_ipGateway != value))
				{
					this.Onp_ipGatewayChanging(value);
					this.SendPropertyChanging();
					this._p_ipGateway = value;
					this.SendPropertyChanged("p_ipGateway");
					this.Onp_ipGatewayChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_subnetMask", DbType="VarChar(15)")]
		public string p_subnetMask
		{
			get
			{
				return this._p_subnetMask;
			}
			set
			{
				if ((this._p_subnetMask != value))
				{
					this.Onp_subnetMaskChanging(value);
					this.SendPropertyChanging();
					this._p_subnetMask = value;
					this.SendPropertyChanged("p_subnetMask");
					this.Onp_subnetMaskChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_colorPPM", DbType="Int")]
		public System.Nullable<int> p_colorPPM
		{
			get
			{
				return this._p_colorPPM;
			}
			set
			{
				if ((this._p_colorPPM != value))
				{
					this.Onp_colorPPMChanging(value);
					this.SendPropertyChanging();
					this._p_colorPPM = value;
					this.SendPropertyChanged("p_colorPPM");
					this.Onp_colorPPMChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_faxDescr", DbType="VarChar(64)")]
		public string p_faxDescr
		{
			get
			{
				return this._p_faxDescr;
			}
			set
			{
				if ((this._p_faxDescr != value))
				{
					this.Onp_faxDescrChanging(value);
					this.SendPropertyChanging();
					this._p_faxDescr = value;
					this.SendPropertyChanged("p_faxDescr");
					this.Onp_faxDescrChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_faxPhoneNumber", DbType="NVarChar(255)")]
		public string p_faxPhoneNumber
		{
			get
			{
				return this._p_faxPhoneNumber;
			}
			set
			{
				if ((this._p_faxPhoneNumber != value))
				{
					this.Onp_faxPhoneNumberChanging(value);
					this.SendPropertyChanging();
					this._p_faxPhoneNumber = value;
					this.SendPropertyChanged("p_faxPhoneNumber");
					this.Onp_faxPhoneNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_faxStatusID", DbType="BigInt")]
		public System.Nullable<long> p_faxStatusID
		{
			get
			{
				return this._p_faxStatusID;
			}
			set
			{
				if ((this._p_faxStatusID != value))
				{
					this.Onp_faxStatusIDChanging(value);
					this.SendPropertyChanging();
					this._p_faxStatusID = value;
					this.SendPropertyChanged("p_faxStatusID");
					this.Onp_faxStatusIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_faxStatusStringID", DbType="Int")]
		public System.Nullable<int> p_faxStatusStringID
		{
			get
			{
				return this._p_faxStatusStringID;
			}
			set
			{
				if ((this._p_faxStatusStringID != value))
				{
					this.Onp_faxStatusStringIDChanging(value);
					this.SendPropertyChanging();
					this._p_faxStatusStringID = value;
					this.SendPropertyChanged("p_faxStatusStringID");
					this.Onp_faxStatusStringIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_faxIcon", DbType="VarChar(32)")]
		public string p_faxIcon
		{
			get
			{
				return this._p_faxIcon;
			}
			set
			{
				if ((this._p_faxIcon != value))
				{
					this.Onp_faxIconChanging(value);
					this.SendPropertyChanging();
					this._p_faxIcon = value;
					this.SendPropertyChanged("p_faxIcon");
					this.Onp_faxIconChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scannerDescr", DbType="VarChar(64)")]
		public string p_scannerDescr
		{
			get
			{
				return this._p_scannerDescr;
			}
			set
			{
				if ((this._p_scannerDescr != value))
				{
					this.Onp_scannerDescrChanging(value);
					this.SendPropertyChanging();
					this._p_scannerDescr = value;
					this.SendPropertyChanged("p_scannerDescr");
					this.Onp_scannerDescrChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scannerStatusID", DbType="BigInt")]
		public System.Nullable<long> p_scannerStatusID
		{
			get
			{
				return this._p_scannerStatusID;
			}
			set
			{
				if ((this._p_scannerStatusID != value))
				{
					this.Onp_scannerStatusIDChanging(value);
					this.SendPropertyChanging();
					this._p_scannerStatusID = value;
					this.SendPropertyChanged("p_scannerStatusID");
					this.Onp_scannerStatusIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scannerStatusStringID", DbType="Int")]
		public System.Nullable<int> p_scannerStatusStringID
		{
			get
			{
				return this._p_scannerStatusStringID;
			}
			set
			{
				if ((this._p_scannerStatusStringID != value))
				{
					this.Onp_scannerStatusStringIDChanging(value);
					this.SendPropertyChanging();
					this._p_scannerStatusStringID = value;
					this.SendPropertyChanged("p_scannerStatusStringID");
					this.Onp_scannerStatusStringIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_scannerIcon", DbType="VarChar(32)")]
		public string p_scannerIcon
		{
			get
			{
				return this._p_scannerIcon;
			}
			set
			{
				if ((this._p_scannerIcon != value))
				{
					this.Onp_scannerIconChanging(value);
					this.SendPropertyChanging();
					this._p_scannerIcon = value;
					this.SendPropertyChanged("p_scannerIcon");
					this.Onp_scannerIconChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_printCountDuplex", DbType="BigInt")]
		public System.Nullable<long> p_printCountDuplex
		{
			get
			{
				return this._p_printCountDuplex;
			}
			set
			{
				if ((this._p_printCountDuplex != value))
				{
					this.Onp_printCountDuplexChanging(value);
					this.SendPropertyChanging();
					this._p_printCountDuplex = value;
					this.SendPropertyChanged("p_printCountDuplex");
					this.Onp_printCountDuplexChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_printCountDuplexUnit", DbType="Int")]
		public System.Nullable<int> p_printCountDuplexUnit
		{
			get
			{
				return this._p_printCountDuplexUnit;
			}
			set
			{
				if ((this._p_printCountDuplexUnit != value))
				{
					this.Onp_printCountDuplexUnitChanging(value);
					this.SendPropertyChanging();
					this._p_printCountDuplexUnit = value;
					this.SendPropertyChanged("p_printCountDuplexUnit");
					this.Onp_printCountDuplexUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_pageCountDuplex", DbType="BigInt")]
		public System.Nullable<long> p_pageCountDuplex
		{
			get
			{
				return this._p_pageCountDuplex;
			}
			set
			{
				if ((this._p_pageCountDuplex != value))
				{
					this.Onp_pageCountDuplexChanging(value);
					this.SendPropertyChanging();
					this._p_pageCountDuplex = value;
					this.SendPropertyChanged("p_pageCountDuplex");
					this.Onp_pageCountDuplexChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_pageCountDuplexUnit", DbType="Int")]
		public System.Nullable<int> p_pageCountDuplexUnit
		{
			get
			{
				return this._p_pageCountDuplexUnit;
			}
			set
			{
				if ((this._p_pageCountDuplexUnit != value))
				{
					this.Onp_pageCountDuplexUnitChanging(value);
					this.SendPropertyChanging();
					this._p_pageCountDuplexUnit = value;
					this.SendPropertyChanged("p_pageCountDuplexUnit");
					this.Onp_pageCountDuplexUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_copyCountDuplex", DbType="BigInt")]
		public System.Nullable<long> p_copyCountDuplex
		{
			get
			{
				return this._p_copyCountDuplex;
			}
			set
			{
				if ((this._p_copyCountDuplex != value))
				{
					this.Onp_copyCountDuplexChanging(value);
					this.SendPropertyChanging();
					this._p_copyCountDuplex = value;
					this.SendPropertyChanged("p_copyCountDuplex");
					this.Onp_copyCountDuplexChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_copyCountDuplexUnit", DbType="Int")]
		public System.Nullable<int> p_copyCountDuplexUnit
		{
			get
			{
				return this._p_copyCountDuplexUnit;
			}
			set
			{
				if ((this._p_copyCountDuplexUnit != value))
				{
					this.Onp_copyCountDuplexUnitChanging(value);
					this.SendPropertyChanging();
					this._p_copyCountDuplexUnit = value;
					this.SendPropertyChanged("p_copyCountDuplexUnit");
					this.Onp_copyCountDuplexUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_duplexPct", DbType="Int")]
		public System.Nullable<int> p_duplexPct
		{
			get
			{
				return this._p_duplexPct;
			}
			set
			{
				if ((this._p_duplexPct != value))
				{
					this.Onp_duplexPctChanging(value);
					this.SendPropertyChanging();
					this._p_duplexPct = value;
					this.SendPropertyChanged("p_duplexPct");
					this.Onp_duplexPctChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_customerAssetNumber", DbType="NVarChar(32)")]
		public string p_customerAssetNumber
		{
			get
			{
				return this._p_customerAssetNumber;
			}
			set
			{
				if ((this._p_customerAssetNumber != value))
				{
					this.Onp_customerAssetNumberChanging(value);
					this.SendPropertyChanging();
					this._p_customerAssetNumber = value;
					this.SendPropertyChanged("p_customerAssetNumber");
					this.Onp_customerAssetNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_obrefenAssetNumber", DbType="NVarChar(32)")]
		public string p_obrefenAssetNumber
		{
			get
			{
				return this._p_obrefenAssetNumber;
			}
			set
			{
				if ((this._p_obrefenAssetNumber != value))
				{
					this.Onp_obrefenAssetNumberChanging(value);
					this.SendPropertyChanging();
					this._p_obrefenAssetNumber = value;
					this.SendPropertyChanged("p_obrefenAssetNumber");
					this.Onp_obrefenAssetNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_discoveryType", DbType="Int NOT NULL")]
		public int p_discoveryType
		{
			get
			{
				return this._p_discoveryType;
			}
			set
			{
				if ((this._p_discoveryType != value))
				{
					this.Onp_discoveryTypeChanging(value);
					this.SendPropertyChanging();
					this._p_discoveryType = value;
					this.SendPropertyChanged("p_discoveryType");
					this.Onp_discoveryTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_totalImpressionsCount", DbType="BigInt")]
		public System.Nullable<long> p_totalImpressionsCount
		{
			get
			{
				return this._p_totalImpressionsCount;
			}
			set
			{
				if ((this._p_totalImpressionsCount != value))
				{
					this.Onp_totalImpressionsCountChanging(value);
					this.SendPropertyChanging();
					this._p_totalImpressionsCount = value;
					this.SendPropertyChanged("p_totalImpressionsCount");
					this.Onp_totalImpressionsCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_totalImpressionsCountUnit", DbType="Int")]
		public System.Nullable<int> p_totalImpressionsCountUnit
		{
			get
			{
				return this._p_totalImpressionsCountUnit;
			}
			set
			{
				if ((this._p_totalImpressionsCountUnit != value))
				{
					this.Onp_totalImpressionsCountUnitChanging(value);
					this.SendPropertyChanging();
					this._p_totalImpressionsCountUnit = value;
					this.SendPropertyChanged("p_totalImpressionsCountUnit");
					this.Onp_totalImpressionsCountUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_managed", DbType="Bit NOT NULL")]
		public bool p_managed
		{
			get
			{
				return this._p_managed;
			}
			set
			{
				if ((this._p_managed != value))
				{
					this.Onp_managedChanging(value);
					this.SendPropertyChanging();
					this._p_managed = value;
					this.SendPropertyChanged("p_managed");
					this.Onp_managedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_associationID", DbType="NVarChar(50)")]
		public string p_associationID
		{
			get
			{
				return this._p_associationID;
			}
			set
			{
				if ((this._p_associationID != value))
				{
					this.Onp_associationIDChanging(value);
					this.SendPropertyChanging();
					this._p_associationID = value;
					this.SendPropertyChanged("p_associationID");
					this.Onp_associationIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_serialNumberScrubbed", DbType="NVarChar(255)")]
		public string p_serialNumberScrubbed
		{
			get
			{
				return this._p_serialNumberScrubbed;
			}
			set
			{
				if ((this._p_serialNumberScrubbed != value))
				{
					this.Onp_serialNumberScrubbedChanging(value);
					this.SendPropertyChanging();
					this._p_serialNumberScrubbed = value;
					this.SendPropertyChanged("p_serialNumberScrubbed");
					this.Onp_serialNumberScrubbedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_lastModified", DbType="DateTime NOT NULL")]
		public System.DateTime p_lastModified
		{
			get
			{
				return this._p_lastModified;
			}
			set
			{
				if ((this._p_lastModified != value))
				{
					this.Onp_lastModifiedChanging(value);
					this.SendPropertyChanging();
					this._p_lastModified = value;
					this.SendPropertyChanged("p_lastModified");
					this.Onp_lastModifiedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_basicMeterReadDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> p_basicMeterReadDate
		{
			get
			{
				return this._p_basicMeterReadDate;
			}
			set
			{
				if ((this._p_basicMeterReadDate != value))
				{
					this.Onp_basicMeterReadDateChanging(value);
					this.SendPropertyChanging();
					this._p_basicMeterReadDate = value;
					this.SendPropertyChanged("p_basicMeterReadDate");
					this.Onp_basicMeterReadDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_inBillingUnit", DbType="Bit NOT NULL")]
		public bool p_inBillingUnit
		{
			get
			{
				return this._p_inBillingUnit;
			}
			set
			{
				if ((this._p_inBillingUnit != value))
				{
					this.Onp_inBillingUnitChanging(value);
					this.SendPropertyChanging();
					this._p_inBillingUnit = value;
					this.SendPropertyChanged("p_inBillingUnit");
					this.Onp_inBillingUnitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_lockdown", DbType="Bit NOT NULL")]
		public bool p_lockdown
		{
			get
			{
				return this._p_lockdown;
			}
			set
			{
				if ((this._p_lockdown != value))
				{
					this.Onp_lockdownChanging(value);
					this.SendPropertyChanging();
					this._p_lockdown = value;
					this.SendPropertyChanged("p_lockdown");
					this.Onp_lockdownChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_pagePackPINCapable", DbType="Int NOT NULL")]
		public int p_pagePackPINCapable
		{
			get
			{
				return this._p_pagePackPINCapable;
			}
			set
			{
				if ((this._p_pagePackPINCapable != value))
				{
					this.Onp_pagePackPINCapableChanging(value);
					this.SendPropertyChanging();
					this._p_pagePackPINCapable = value;
					this.SendPropertyChanged("p_pagePackPINCapable");
					this.Onp_pagePackPINCapableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_pagePackPINEnabled", DbType="Int NOT NULL")]
		public int p_pagePackPINEnabled
		{
			get
			{
				return this._p_pagePackPINEnabled;
			}
			set
			{
				if ((this._p_pagePackPINEnabled != value))
				{
					this.Onp_pagePackPINEnabledChanging(value);
					this.SendPropertyChanging();
					this._p_pagePackPINEnabled = value;
					this.SendPropertyChanged("p_pagePackPINEnabled");
					this.Onp_pagePackPINEnabledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_pagePackPINService", DbType="Int NOT NULL")]
		public int p_pagePackPINService
		{
			get
			{
				return this._p_pagePackPINService;
			}
			set
			{
				if ((this._p_pagePackPINService != value))
				{
					this.Onp_pagePackPINServiceChanging(value);
					this.SendPropertyChanging();
					this._p_pagePackPINService = value;
					this.SendPropertyChanged("p_pagePackPINService");
					this.Onp_pagePackPINServiceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_ppPIN", DbType="NVarChar(50)")]
		public string p_ppPIN
		{
			get
			{
				return this._p_ppPIN;
			}
			set
			{
				if ((this._p_ppPIN != value))
				{
					this.Onp_ppPINChanging(value);
					this.SendPropertyChanging();
					this._p_ppPIN = value;
					this.SendPropertyChanged("p_ppPIN");
					this.Onp_ppPINChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_suppliesRetrieved", DbType="Bit")]
		public System.Nullable<bool> p_suppliesRetrieved
		{
			get
			{
				return this._p_suppliesRetrieved;
			}
			set
			{
				if ((this._p_suppliesRetrieved != value))
				{
					this.Onp_suppliesRetrievedChanging(value);
					this.SendPropertyChanging();
					this._p_suppliesRetrieved = value;
					this.SendPropertyChanged("p_suppliesRetrieved");
					this.Onp_suppliesRetrievedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_faxPhoneNumber2", DbType="NVarChar(255)")]
		public string p_faxPhoneNumber2
		{
			get
			{
				return this._p_faxPhoneNumber2;
			}
			set
			{
				if ((this._p_faxPhoneNumber2 != value))
				{
					this.Onp_faxPhoneNumber2Changing(value);
					this.SendPropertyChanging();
					this._p_faxPhoneNumber2 = value;
					this.SendPropertyChanged("p_faxPhoneNumber2");
					this.Onp_faxPhoneNumber2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_prtLUIKeyboardLang", DbType="VarChar(6)")]
		public string p_prtLUIKeyboardLang
		{
			get
			{
				return this._p_prtLUIKeyboardLang;
			}
			set
			{
				if ((this._p_prtLUIKeyboardLang != value))
				{
					this.Onp_prtLUIKeyboardLangChanging(value);
					this.SendPropertyChanging();
					this._p_prtLUIKeyboardLang = value;
					this.SendPropertyChanged("p_prtLUIKeyboardLang");
					this.Onp_prtLUIKeyboardLangChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_prtAllowFeatureInstallationFile", DbType="Int")]
		public System.Nullable<int> p_prtAllowFeatureInstallationFile
		{
			get
			{
				return this._p_prtAllowFeatureInstallationFile;
			}
			set
			{
				if ((this._p_prtAllowFeatureInstallationFile != value))
				{
					this.Onp_prtAllowFeatureInstallationFileChanging(value);
					this.SendPropertyChanging();
					this._p_prtAllowFeatureInstallationFile = value;
					this.SendPropertyChanged("p_prtAllowFeatureInstallationFile");
					this.Onp_prtAllowFeatureInstallationFileChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_accountEnabled", DbType="Int")]
		public System.Nullable<int> p_accountEnabled
		{
			get
			{
				return this._p_accountEnabled;
			}
			set
			{
				if ((this._p_accountEnabled != value))
				{
					this.Onp_accountEnabledChanging(value);
					this.SendPropertyChanging();
					this._p_accountEnabled = value;
					this.SendPropertyChanged("p_accountEnabled");
					this.Onp_accountEnabledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_serviceTag", DbType="NVarChar(255)")]
		public string p_serviceTag
		{
			get
			{
				return this._p_serviceTag;
			}
			set
			{
				if ((this._p_serviceTag != value))
				{
					this.Onp_serviceTagChanging(value);
					this.SendPropertyChanging();
					this._p_serviceTag = value;
					this.SendPropertyChanged("p_serviceTag");
					this.Onp_serviceTagChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="printer_PrinterCustomColumn", Storage="_PrinterCustomColumn", ThisKey="p_printerID", OtherKey="pcc_PrinterID", IsUnique=true, IsForeignKey=false)]
		public PrinterCustomColumn PrinterCustomColumn
		{
			get
			{
				return this._PrinterCustomColumn.Entity;
			}
			set
			{
				PrinterCustomColumn previousValue = this._PrinterCustomColumn.Entity;
				if (((previousValue != value) 
							|| (this._PrinterCustomColumn.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PrinterCustomColumn.Entity = null;
						previousValue.printer = null;
					}
					this._PrinterCustomColumn.Entity = value;
					if ((value != null))
					{
						value.printer = this;
					}
					this.SendPropertyChanged("PrinterCustomColumn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="printer_PrinterSnmp", Storage="_PrinterSnmps", ThisKey="p_printerID", OtherKey="ps_PrinterID")]
		public EntitySet<PrinterSnmp> PrinterSnmps
		{
			get
			{
				return this._PrinterSnmps;
			}
			set
			{
				this._PrinterSnmps.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_PrinterSnmps(PrinterSnmp entity)
		{
			this.SendPropertyChanging();
			entity.printer = this;
		}
		
		private void detach_PrinterSnmps(PrinterSnmp entity)
		{
			this.SendPropertyChanging();
			entity.printer = null;
		}
	}
}
#pragma warning restore 1591
