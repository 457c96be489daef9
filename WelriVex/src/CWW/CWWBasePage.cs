using System;
using System.Collections.Specialized;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Linq;
using System.Web.UI.WebControls;
using System.Data;
using System.Globalization;  // For the Culture information
using System.Collections;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.DotNetLib.Print;
using Obrefen.Infra;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.Scheduler;
using Microsoft.Security.Application;
using Obrefen.Gardetra.WidgetsServerControls;
using MimeZo.SecurityProvider;
using Obrefen.DeviceManagement.Business.MobilePrinting;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;

namespace Obrefen.CWW
{
	/// <summary>
	/// Shared base for the console pages. PreInit sets language and culture, Init reads settings
	/// and request IDs, and Load registers the page scripts. Render rewrites the form postback
	/// script before it is sent.
	/// </summary>
	public class CWWBasePage : System.Web.UI.Page, ILangInfo
	{
		protected string m_langid;
		protected string m_langsubid;

		protected string m_selectCols;
		protected string m_selectColsServer;
		protected string m_selectColsPMH;
		protected string m_selectColsComputers;
		protected string m_selectColsJTA;
		protected string m_selectColsConfigSets;
		protected string m_selectColsConfigSetTasks;
		protected string m_selectColsCustomerView;

		protected GlobalSettings	m_gs;
		protected LanguageDictionaryChild m_langobject;

		protected string	m_groupid;
		protected string m_ConfigSetID;
		protected string m_ConfigSetTypeID;
		protected string m_completeGroupName;
		protected string m_groupfilter;

		protected string	m_serverid;		// The value passed for the Server ID
		protected string   m_serverName;	// The DNS name for the specified server;

		protected string	m_directoryID;		// The value passed for the Directory ID
		protected string   m_directoryName;	// The name for the specified directory;


		protected string	m_strComputersGroupID;		// The value passed for the ComputersGroup ID
		protected string  m_strComputersGroupName;	// The DNS name for the specified ComputersGroup;

		protected string	m_strDomainID;				// The value passed for the Domain ID
		protected string  m_strDomainName;				// The DNS name for the specified Domain;

		protected string	m_strComputerID;			// The value passed for the Computer ID
		protected string  m_strComputerName;			// The DNS name for the specified Computer;
		protected string	m_strComputerNameWithContext;	// The full context name of the computer if we have it available

		protected int m_printerID = 0;

		//This sets up the dataFieldColumns cookie name
		public const string C_DATAFIELDCOLUMNS = "CWW4_dataFieldColumns";
		//This sets up the dataFieldColumns default values for CWW
		public const string C_DATAFIELDCOLUMNS_CWW_DEFAULT = "p_icon|p_statusStringID|p_ipAddress|p_type|p_model|p_serialNumber|FirmwareCompliance|PolicyCompliance";
		//This sets up the dataFieldColumns default values for XDM
		public const string C_DATAFIELDCOLUMNS_XDM_DEFAULT = "p_icon|p_statusStringID|p_ipAddress|p_type|p_model|p_serialNumber|FirmwareCompliance|PolicyCompliance|p_managed";
		//This sets up the dataFieldColumns all columns for XDM
		public const string C_DATAFIELDCOLUMNS_XDM_ALL =
			"p_icon|p_type|p_printerName|p_dnsName|p_ipAddress|p_lastIPAddress|p_ipAddressChanged|p_subnetAddress|p_macAddress|p_location|p_model|" +
			"m_manufacturerName|p_colorCapable|p_duplexCapable|p_finishingCap|p_advertisedPPM|p_firmware|p_serialNumber|p_discoveryDate|" +
			"p_discoveryMethod|p_lastComm|p_lastCommAttempt|calc_statusAge|p_statusStringID|c_Name|q_shareName|q_queueName|q_accounting|" +
			"q_statusStringID|q_location|q_shared|q_published|q_lastComm|q_lastCommAttempt|calc_queueStatusAge|q_driverName|" +
			"q_portName|q_portMonitorName|q_networkAddress|q_ipAddress|q_portType|" +
			"pcc_Cust1|pcc_Cust2|pcc_Cust3|pcc_Cust4|pcc_Cust5|" +
			"p_ipxAddress|p_ipxNetwork|p_ipxServerName|" +
			"p_pageCount|p_pageCountColor|p_pageCountMono|p_targetVolume|p_utilizationRate|p_printCount|p_printCountColor|p_printCountMono|" +
			"p_copyCount|p_copyCountColor|p_copyCountMono|p2_FaxImpressions|p_faxSentCount|p2_EmbeddedFaxImpressions|p_scanCount|" +
			"p_scanToFileCount|p_scanToEmailCount|p_scanToFaxCount|p_scanToIFaxCount|p_prtMibLang|p_prtConsoleLang|p_prtMarkerMarkTech|" +
			"p_hrMemorySize|p_webEnabled|p_scanInstalled|p_faxInstalled|p_faxCapable|p_trapsInstalled|" +
			"p_trapsCapable|p_sysContact|p_sysUpTime|p_powerOnCount|" +
			"p_advFinisherInstalled|p_fixedDiskPresent|p_fixedDiskSize|" +
			"p_scanFileCapable|p_scanEmailCapable|p_scanLanFaxCapable|p_scanIFaxCapable|" +
			"c_OSTypeEXStringID|c_DomainsID|" +
			"q_comment|" +
			"ps_InGroup|ps_RegistrationStatus|" +
			"ps_AMRTotalMeterSentDate|" +
			"p_faxDescr|p_faxPhoneNumber|p_faxStatusStringID|" +
			"p_scannerDescr|p_scannerStatusStringID|" +
			"p_pageCountDuplex|p_copyCountDuplex|p_printCountDuplex|p_duplexPct|" +
			"p_customerAssetNumber|p_obrefenAssetNumber|" +
			"p_discoveryType|p_colorPPM|" +
			"p_ipGateway|p_subnetMask|" +
			"ps_ASRLastPublishDate|" +
			"p2_IPv4|p2_IPv6|p2_IPv6AddressChanged|p2_discoveryProtocol|p2_IPAddressSource|" +
			"p2_largePageCount|p2_largePageCountMono|" +
			"p2_largePageCountColor|p2_largeCopyCountMono|" +
			"p2_largeCopyCountColor|p2_largePrintCountMono|" +
			"p2_largePrintCountColor|p2_largeAnalogFaxCount|" +
			"p_totalImpressionsCount|" +
			"p_managed|da_state|da_validationServer|p2_EipEnabled|PrintPolicyPlanName|p2_ChargebackPriceMono|" +
			"p2_ChargebackPriceColor|pss_pop3Enabled|pss_httpStatus|pss_httpsStatus|" +
			"pss_authentication|pss_pop3HostnameOrIpAddress|pss_imageOverwriteFull|pss_imageOverwriteImmediate|pss_imageOverwriteStandard|" +
			"bni_id|p_prtLUIKeyboardLang|p_prtAllowFeatureInstallationFile|p2_displayLowTonerWarningsMsg|" +
			"FirmwareCompliance|PolicyCompliance|" +
		    "FIKIndicator|LastFIKPushDate|" +
			"Period|StatusCodeStringID|e_nextScheduledTime|StartDate|EndDate|Duration|cntAttempted|cntDevicesFound|cntNewPrinters|" +
			"cntNewComputers|cntPrintersFound|cntComputersFound|es_startDate|es_endDate|es_attempted|es_answered|" +
			"do_WindowsName|do_FQDN|c_DomainNamePrevious|c_Name|c_DNSName|c_IPAddress|c_MACAddress|c_OSTypeEXStringID|c_OSVersion|" +
			"c_OSBuildNumber|c_OSComment|c_OSManufacturer|c_OSSerialNumber|c_OSServicePackLevel|c_OSOwnerName|" +
			"c_CPUProcessors|c_CPUType|c_CPUSpeedMHz|c_CPULoadPercent|c_DevSerialNumber|c_DevManufacturer|c_DevModel|" +
			"c_DevChassisType|c_DevBIOSVersion|c_PhysMemTotalMB|c_PhysMemFreeMB|c_HDiskTotalMB|c_HDiskFreeMB|c_HDiskSpoolerFreeMB|" +
			"c_XrxAcctAgent|c_DiscoveryDate|c_BasicFetchDate|c_BasicAttemptDate|c_DetailedFetchDate|c_DetailedAttemptDate|" +
			"c_CombinedStatusCodeStringID|c_Icon|c_HowFirstDiscovered|c_agentProductVersion|c_agentReportingServer|" +
			"c_agentCurrentStatus|c_agentLastMonitorTime|c_agentLastCommunicationTime|c_agentPropertiesModified|" +
			"IsEnabled|FirstName|LastName|NetworkUserName|AccountingUserName|Email|FileStore|IsChargebackEntryRestrictedUser|GroupNameUser|" +
			"CurrentTotalImpressionsLimit|CurrentTotalImpressionsUsed|CurrentTotalImpressionsRemaining|" +
			"CurrentColorImpressionsLimit|CurrentColorImpressionsUsed|CurrentColorImpressionsRemaining|" +
			"CurrentPriceLimitUser|CurrentPriceUsedUser|CurrentPriceRemainingUser|" +
			"cs_name|cs_ownerName|cs_ownerURL|cs_ownerEmail|cs_ownerLocation|cs_ownerPhone|cs_comment|" +
			"cst_status|cst_name|cst_enabled|cst_startTime|cst_endTime|cst_description|cst_taskorder|" +
			"pmh_pageCount|pmh_pageCountColor|pmh_pageCountMono|pmh_printCount|pmh_printCountColor|pmh_printCountMono|" +
			"pmh_copyCount|pmh_copyCountColor|pmh_copyCountMono|pmh_faxImpressions|pmh_faxSentCount|pmh_faxRecvCount|" +
			"pmh_scanCount|pmh_scanToFileCount|pmh_scanToEmailCount|pmh_scanToFaxCount|pmh_scanToIFaxCount|" +
			"pmh_targetVolume|pmh_utilizationRate|pmh_pageCountDuplex|pmh_copyCountDuplex|pmh_printCountDuplex|" +
			"pmh_largePageCount|pmh_largePageCountMono|pmh_largePageCountColor|pmh_largeCopyCountMono|pmh_largeCopyCountColor|" +
			"pmh_largePrintCountMono|pmh_largePrintCountColor|pmh_largeAnalogFaxCount|pmh_totalImpressionsCount|" +
			"PrintControlRule|Enabled|Description|Impressions|ChargebackPrice|ColorMode|OneSidedSelected|DateLastEdited|LastEditedBy|" +
			"BehaviorType|AllowSpecifiedSubmissionTimes|AllowSpecifiedDocumentTypes|AllowSpecifiedCustomerGroups|ColorImpressions|" +
			"Name|Enabled|Description|DateLastEdited|LastEditedBy|" +
			"ResponseTime|DocumentName|UserName|PrinterName|MessageBehavior|ActionNew|ClientNotification|ClientMachine|ColorMode|Message|" +
			"ChargebackPriceBlack|ChargebackPriceColor|ChargebackPrice|PrintPolicyPlan|PrintControlRules|ServerName|OneSided|Impressions|" +
			"MethodName|MethodTypeStringID|CurrentStatusCodeStringID|cntBasicComputerFetches|Comment|PercentComplete|CurrentStartDate|cntDetailedComputerFetches|" +
			"p_HttpsConfigured|p_HttpCertificateName|p_LastCertificateOperation|p_802Dot1xConfigured|p_802Dot1xCertificateName|" +
			"p_802Dot1xCertificateExpiratrion|p_HttpsCertificateExpiratrion|p_Last802Dot1xCertificateOperation|" +
			"p2_IsAndroidDeviceConnected|p2_AndroidSoftwareLevel|p_cardReaderAttached|Language|" +
			"p2_ExtraLongImpressionsCount|p2_ColorExtraLongImpressionsCount|p2_BlackExtraLongImpressionsCount|p_firmwarePatchVersion"
			;

		//This sets up the dataFieldColumns cookie name for PMH
		public const string C_DATAFIELDCOLUMNS_PMH = "CWW4_dataFieldColumnsPMH";
		//This sets up the dataFieldColumns default values for PMH
		public const string C_DATAFIELDCOLUMNS_PMH_DEFAULT = "pmh_pageCount|pmh_totalImpressionsCount|pmh_pageCountColor|pmh_pageCountMono";

		//This sets up the dataFieldColumns cookie name for COMPUTERS
		public const string C_DATAFIELDCOLUMNS_COMPUTERS = "CWW4_dataFieldColumnsComputers";
		//This sets up the dataFieldColumns default values for COMPUTERS
		public const string C_DATAFIELDCOLUMNS_COMPUTERS_DEFAULT = "c_Icon|c_CombinedStatusCodeStringID|c_Name|c_OSTypeEXStringID|c_OSVersion";

		//This sets up the dataFieldColumns cookie name for JTA
		public const string C_DATAFIELDCOLUMNS_JTA = "CWW4_dataFieldColumnsJTA";
		//This sets up the dataFieldColumns default values for JTA
		public const string C_DATAFIELDCOLUMNS_JTA_DEFAULT = "c_agentCurrentStatus|c_Name|c_XrxAcctAgent|c_agentLastMonitorTime|c_agentLastCommunicationTime|c_agentPropertiesModified|c_agentProductVersion|c_agentReportingServer";

		//This sets up the dataFieldColumns cookie name for Reports
		public const string C_DATAFIELDCOLUMNS_REPORTS = "CWW4_dataFieldColumnsReports";
		//This sets up the dataFieldColumns default values for Reports
		public const string C_DATAFIELDCOLUMNS_REPORTS_DEFAULT = "r_type|r_reportName|r_reportStyle|r_comment";

		//This sets up the dataFieldColumns cookie name for AMRTrxLog
		public const string C_DATAFIELDCOLUMNS_AMRTRXLOG = "CWW4_dataFieldColumnsAMRTrxLog";
		//This sets up the dataFieldColumns default values for AMRTrxLog
		public const string C_DATAFIELDCOLUMNS_AMRTRXLOG_DEFAULT = "atl_severity|atl_date|atl_category|atl_description";

		//This sets up the dataFieldColumns cookie name for NetworkSummary
		public const string C_DATAFIELDCOLUMNS_NETWORKSUMMARY = "CWW4_dataFieldColumnsNetworkSummary";
		public const string C_DATAFIELDCOLUMNS_NETWORKSUMMARY_DEFAULT = "StatusCodeStringID|StartDate|Duration";

		//This sets up the dataFieldColumns all columns for NetworkSummary
		public const string C_DATAFIELDCOLUMNS_NETWORKSUMMARY_ALL =
			"StatusCodeStringID|StartDate|Duration|cntComputersFound|cntDevicesFound|cntAttempted|" +
			"EndDate|cntNewComputers|cntNewPrinters|e_nextScheduledTime|Period|" +
			"cntPrintersFound"
			;

		//This sets up the dataFieldColumns cookie name for NetworkSummaryDetailsDisco
		public const string C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSDISCO = "CWW4_dataFieldColumnsNetworkSummaryDetailsDisco";
		//This sets up the dataFieldColumns default values for NetworkSummaryDetailsDisco
		public const string C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSDISCO_DEFAULT = "StatusCodeStringID|StartDate|Duration|cntAttempted|cntDevicesFound";

		//This sets up the dataFieldColumns cookie name for NetworkSummaryDetailsEvent
		public const string C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSEVENT = "CWW4_dataFieldColumnsNetworkSummaryDetailsEvent";
		//This sets up the dataFieldColumns default values for NetworkSummaryDetailsEvent
		public const string C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSEVENT_DEFAULT = "StatusCodeStringID|es_startDate|Duration|es_attempted|es_answered|es_endDate";

		//This sets up the dataFieldColumns cookie name Discovery
		public const string C_DATAFIELDCOLUMNS_DISCOVERY = "CWW4_dataFieldColumnsDiscovery";
		//This sets up the default dataFieldColumns for CWW
		public const string C_DATAFIELDCOLUMNS_DISCOVERY_DEFAULT_CWW = "MethodName|MethodTypeStringID|CurrentStatusCodeStringID|Period|StartDate|Duration|cntAttempted|cntNewPrinters";
		//This sets up the default dataFieldColumns for XDM
		public const string C_DATAFIELDCOLUMNS_DISCOVERY_DEFAULT_XDM = "MethodName|MethodTypeStringID|CurrentStatusCodeStringID|Period|StartDate|Duration|cntAttempted|cntNewPrinters|cntNewComputers";


		//This sets up the dataFieldColumns cookie name for DiscoveryResults
		public const string C_DATAFIELDCOLUMNS_DISCOVERYRESULTS = "CWW4_dataFieldColumnsDiscoveryResults";
		//This sets up the dataFieldColumns default values for DiscoveryResults
		public const string C_DATAFIELDCOLUMNS_DISCOVERYRESULTS_DEFAULT = "p_icon|p_printerName|p_statusStringID|p_ipAddress|" +
			"m_manufacturerName|p_model|p_discoveryDate";

		//This sets up the dataFieldColumns cookie name for DiscoveryResultsComputers
		public const string C_DATAFIELDCOLUMNS_DISCOVERYRESULTSCOMPUTERS = "CWW4_dataFieldColumnsDiscoveryResultsComputers";
		//This sets up the dataFieldColumns default values for DiscoveryResultsComputers
		public const string C_DATAFIELDCOLUMNS_DISCOVERYRESULTSCOMPUTERS_DEFAULT = "c_Icon|c_Name|c_IPAddress|c_OSTypeEXStringID";

		//This sets up the dataFieldColumns cookie name for ConfigSets
		public const string C_DATAFIELDCOLUMNS_CONFIGSETS = "CWW48_dataFieldColumnsConfigSets";
		//This sets up the dataFieldColumns default values for ConfigSets
		public const string C_DATAFIELDCOLUMNS_CONFIGSETS_DEFAULT = "cs_name|cs_comment|cs_ownerName|cs_ownerURL|cs_ownerEmail|cs_ownerPhone|cs_ownerLocation";

		//This sets up the dataFieldColumns cookie name for ConfigSetTasks
		public const string C_DATAFIELDCOLUMNS_CONFIGSETTASKS = "CWW48_dataFieldColumnsConfigSetTasks";
		//This sets up the dataFieldColumns default values for ConfigSetTasks
		public const string C_DATAFIELDCOLUMNS_CONFIGSETTASKS_DEFAULT = "cst_status|cst_name|cst_enabled|cst_startTime|cst_endTime|cst_description|cst_taskorder";

		//This sets up the dataFieldColumns cookies for Upgrade
		public const string C_DATAFIELDCOLUMNS_UPGRADE_FILES = "CWW4_dataFieldColumnsUpgradeFiles";
		public const string C_DATAFIELDCOLUMNS_UPGRADE_FILES_DEFAULT = "puf_dateUploaded|m_manufacturerName|puf_model|puf_exact|puf_nicModel|puf_filename|puf_filesize|puf_attachedFileName|puf_description|puf_upgradeMethod";
		public const string C_DATAFIELDCOLUMNS_UPGRADE_TASKS = "CWW4_dataFieldColumnsUpgradeTasks";
		public const string C_DATAFIELDCOLUMNS_UPGRADE_TASKS_DEFAULT = "pt_name|pt_status|pt_originalStartDate|pt_startTime|pt_endTime|puf_dateUploaded|puf_model|puf_exact|puf_filename|puf_filesize|puf_attachedFileName|puf_description|puf_upgradeMethod|puf_id";

		//This sets up the dataFieldColumns cookie name for DeviceBasedAccountingUsers
		public const string C_DATAFIELDCOLUMNS_DEVICEBASEDACCOUNTINGUSERS = "CWW4_dataFieldDeviceBasedAccountingUsers";
		//This sets up the dataFieldColumns default values for DeviceBasedAccountingUsers
		public const string C_DATAFIELDCOLUMNS_DEVICEBASEDACCOUNTINGUSERS_DEFAULT = "IsEnabled|FirstName|LastName|NetworkUserName|AccountingUserName|Email|FileStore";
		public const string C_DATAFIELDCOLUMNS_DEVICEBASEDACCOUNTINGUSERS_CONNECTEDMODE_DEFAULT = "IsEnabled|FirstName|LastName|NetworkUserName|AccountingUserName|Email|FileStore";

		public const string C_DATAFIELDCOLUMNS_DEVICEBASEDACCOUNTINGUSERS_SEARCH =
			"FirstName|LastName|NetworkUserName|AccountingUserName|Email|FileStore|GroupNameUser|" +
			"CurrentTotalImpressionsLimit|CurrentTotalImpressionsUsed|CurrentTotalImpressionsRemaining|" +
			"CurrentColorImpressionsLimit|CurrentColorImpressionsUsed|CurrentColorImpressionsRemaining|" +
			"CurrentPriceLimitUser|CurrentPriceUsedUser|CurrentPriceRemainingUser";

		public const string C_DATAFIELDCOLUMNS_DEVICEBASEDACCOUNTINGUSERS_SEARCH_CWW = "FirstName|LastName|NetworkUserName|AccountingUserName|Email|FileStore|GroupNameUser";

		//This sets up the dataFieldColumns cookie name and default values for DeviceBasedAccountingDomainGroups
		public const string C_DATAFIELDCOLUMNS_DEVICEBASEDACCOUNTINGDOMAINGROUPS = "CWW4_dataFieldDeviceBasedAccountingDomainGroups";
		public const string C_DATAFIELDCOLUMNS_DEVICEBASEDACCOUNTINGDOMAINGROUP_DEFAULT = "GroupName|DomainName|Description|Location";

		//This sets up the dataFieldColumns default values for FirmwareCompliance
		public const string C_DATAFIELDCOLUMNS_FIRMWARE_COMPLIANCE =
			"pufp_policyName|puac_inCompliance|pufp_matchType|pufp_complianceVersion|pufp_firmwarePatchVersion";

		//This sets up the dataFieldColumns default values for CloneFiles
		public const string C_DATAFIELDCOLUMNS_CLONE_PRINTERS_FILES_DEFAULT =
			"pcf_model|pcf_dateUploaded|pcf_user|pcf_deleted|pcf_filename|pcf_attachedFileName";

		//This sets up the dataFieldColumns default values for CloneTasks
		public const string C_DATAFIELDCOLUMNS_CLONE_PRINTERS_TASKS_DEFAULT =
			"pct_name|pct_status|pct_scheduledTime|pct_lastRunDate|pct_createdDate|pct_deleted|pct_createdByUserName|" +
			"pcf_dateUploaded|pcf_filename|pcf_filesize|pcf_attachedFileName|pcf_description|pcf_id";

		//This sets up the dataFieldColumns default values for UpgradeAndroidFiles
		public const string C_DATAFIELDCOLUMNS_UPGRADE_ANDROID_FILES_DEFAULT =
			"auf_dateUploaded|auf_filename|auf_upgradeType|auf_filesize|auf_attachedFileName|auf_description";

		//This sets up the dataFieldColumns default values for UpgradeAndroidTasks
		public const string C_DATAFIELDCOLUMNS_UPGRADE_ANDROID_TASKS_DEFAULT =
			"SAUT_name|SAUT_upgradeStatus|SAUT_scheduledTime|SAUT_upgradeStartTime|SAUT_upgradeEndTime|" +
			"auf_dateUploaded|auf_filename|auf_upgradeType|auf_filesize|auf_attachedFileName|auf_description|auf_id";

		public const string C_DATAFIELDCOLUMNS_PRINTPOLICYPLANS = "CWW_dataFieldPrintPolicyPlans";
		public const string C_DATAFIELDCOLUMNS_PRINTPOLICYPLANS_DEFAULT = "Name|Enabled|Description|DateLastEdited|LastEditedBy";
		public const string FINDCOLUMNS_FOR_PRINTPOLICYPLANS = "Name|Description|DateLastEdited|LastEditedBy|Enabled";

		public const string C_DATAFIELDCOLUMNS_CUSTOMERGROUPS = "CWW_dataFieldCustomerGroups";
		public const string C_DATAFIELDCOLUMNS_CUSTOMERGROUPS_DEFAULT = "Name|Description|DateLastEdited|LastEditedBy";
		public const string FINDCOLUMNS_FOR_CUSTOMERGROUPS = "Name|Description|DateLastEdited|LastEditedBy";

		public const string C_DATAFIELDCOLUMNS_PRINTCONTROLRULES = "CWW_dataFieldPrintControlRules";
		public const string C_DATAFIELDCOLUMNS_PRINTCONTROLRULES_DEFAULT =
			"PrintControlRule|Enabled|Description|DateLastEdited|LastEditedBy|" +
			"Impressions|ColorImpressions|ChargebackPrice|OneSidedSelected";
		public const string FINDCOLUMNS_FOR_PRINTCONTROLRULES = "PrintControlRule|Description|DateLastEdited|LastEditedBy|Enabled";

		public const string C_DATAFIELDCOLUMNS_DOCUMENTTYPES = "CWW_dataFieldDocumentTypes";
		public const string C_DATAFIELDCOLUMNS_DOCUMENTTYPES_DEFAULT = "dt_Name|dt_systemType|DateLastEdited|LastEditedBy";
		public const string FINDCOLUMNS_FOR_DOCUMENTTYPES = "dt_Name|DateLastEdited|LastEditedBy";

		public const string C_DATAFIELDCOLUMNS_PRINTPOLICYLOG = "CWW_dataFieldPrintPolicyLog";
		public const string C_DATAFIELDCOLUMNS_PRINTPOLICYLOG_DEFAULT = "ResponseTime|DocumentName|UserName|PrinterName|MessageBehavior|ActionNew|ClientNotification";
		public const string FINDCOLUMNS_FOR_PRINTPOLICYLOG = "ResponseTime|UserName|DocumentName|PrinterName|Message|PrintPolicyPlan|PrintControlRules";

		//This sets up the dataFieldColumns cookie name for Customer View
		public const string C_DATAFIELDCOLUMNS_CUSTOMERVIEW = "CWW51_dataFieldColumnsCustomerView";
		public const string C_DATAFIELDCOLUMNS_CUSTOMERVIEW_DEFAULT = "p_icon|p_printerName|p_location|p_statusStringID|p_serialNumber|p_obrefenAssetNumber|p_model|p_ipAddress|p_macAddress|p_managed|p2_displayLowTonerWarningsMsg";

		//This sets up the dataFieldColumns default values for Audit Log
		public const string C_DATAFIELDCOLUMNS_AUDITLOG_DEFAULT = "Created|UserName|LogEntrySubCategoryID|LogEntrySubSubCategoryID";

		//This sets up the list of searchable columns for printers
		public const string C_DATAFIELDCOLUMNS_PRINTER_SREARCH =
			"p_icon|p_type|p_printerName|p_dnsName|p_ipAddress|p_lastIPAddress|p_ipAddressChanged|p_subnetAddress|p_macAddress|p_location|p_model|" +
			"m_manufacturerName|p_colorCapable|p_duplexCapable|p_finishingCap|p_advertisedPPM|p_firmware|p_serialNumber|p_discoveryDate|" +
			"p_discoveryMethod|p_lastComm|p_lastCommAttempt|calc_statusAge|p_statusStringID|c_Name|q_shareName|q_queueName|q_accounting|" +
			"q_statusStringID|q_location|q_shared|q_published|q_lastComm|q_lastCommAttempt|calc_queueStatusAge|q_driverName|" +
			"q_portName|q_portMonitorName|q_networkAddress|q_ipAddress|q_portType|" +
			"pcc_Cust1|pcc_Cust2|pcc_Cust3|pcc_Cust4|pcc_Cust5|" +
			"p_ipxAddress|p_ipxNetwork|p_ipxServerName|" +
			"p_pageCount|p_pageCountColor|p_pageCountMono|p_targetVolume|p_utilizationRate|p_printCount|p_printCountColor|p_printCountMono|" +
			"p_copyCount|p_copyCountColor|p_copyCountMono|p2_FaxImpressions|p_faxSentCount|p2_EmbeddedFaxImpressions|p_scanCount|" +
			"p_scanToFileCount|p_scanToEmailCount|p_scanToFaxCount|p_scanToIFaxCount|p_prtMibLang|p_prtConsoleLang|p_prtLUIKeyboardLang|p_prtMarkerMarkTech|" +
			"p_hrMemorySize|p_webEnabled|p_scanInstalled|p_faxInstalled|p_faxCapable|p_trapsInstalled|" +
			"p_trapsCapable|p_sysContact|p_sysUpTime|p_powerOnCount|" +
			"p_advFinisherInstalled|p_fixedDiskPresent|p_fixedDiskSize|" +
			"p_scanFileCapable|p_scanEmailCapable|p_scanLanFaxCapable|p_scanIFaxCapable|" +
			"c_OSTypeEXStringID|c_DomainsID|" +
			"q_comment|" +
			"ps_InGroup|ps_RegistrationStatus|" +
			"ps_AMRTotalMeterSentDate|" +
			"p_faxDescr|p_faxPhoneNumber|p_faxStatusStringID|" +
			"p_scannerDescr|p_scannerStatusStringID|" +
			"p_pageCountDuplex|p_copyCountDuplex|p_printCountDuplex|p_duplexPct|" +
			"p_customerAssetNumber|p_obrefenAssetNumber|" +
			"p_discoveryType|p_colorPPM|" +
			"p_ipGateway|p_subnetMask|" +
			"ps_ASRLastPublishDate|" +
			"p2_IPv4|p2_IPv6|p2_IPv6AddressChanged|p2_discoveryProtocol|p2_IPAddressSource|" +
			"p2_largePageCount|p2_largePageCountMono|" +
			"p2_largePageCountColor|p2_largeCopyCountMono|" +
			"p2_largeCopyCountColor|p2_largePrintCountMono|" +
			"p2_largePrintCountColor|p2_largeAnalogFaxCount|" +
			"p_totalImpressionsCount|" +
			"p_managed|da_state|da_validationServer|p2_EipEnabled|p2_ChargebackPriceMono|" +
			"p2_ChargebackPriceColor|pss_pop3HostnameOrIpAddress|p_prtAllowFeatureInstallationFile|p2_displayLowTonerWarningsMsg|" +
		    "p2_ExtraLongImpressionsCount|p2_ColorExtraLongImpressionsCount|p2_BlackExtraLongImpressionsCount|p_firmwarePatchVersion"
			;

		//This sets up paging values for printers
		public const string C_PRINTERSPERPAGE = "CWW4_printersPerPage";
		public const string C_DRIVERSPERPAGE = "CWW4_driversPerPage";
		// Parameters for the list devices page (table paging)
		public const string C_ACTIONDISPLAY = "CWW4_actionDisplay";
		//This sets up paging default values for printers
		public const string C_PRINTERSPERPAGE_DEFAULT = "25";
		public const string C_DRIVERSPERPAGE_DEFAULT = "25";
		public const string C_ACTIONDISPLAY_DEFAULT = "buttons";
		public const string C_ACTIONDISPLAY_SELECT = "select";

		// BEGIN ADMIN/UAP/Syslog Events.aspx
		public const string C_COMMENTDISPLAY = "CWW4_commentDisplay";
		public const string C_COMMENTDISPLAY_DEFAULT = "yes";
		public const string C_COMMENTDISPLAY_NO = "no";
		public const string C_LOGSPERPAGE = "CWW4_logsPerPage";
		public const string C_LOGSPERPAGE_DEFAULT = "25";
		public const string C_EVENTSPERPAGE = "CWW4_eventsPerPage";
		public const string C_EVENTSPERPAGE_DEFAULT = "25";
		public const string C_TOPPAGINGBAR = "CWW4_topPagingBar";
		public const string C_TOPPAGINGBAR_DEFAULT = "no";
		public const string C_TOPPAGINGBAR_YES = "yes";
		public const string C_TABLE_SCROLLBARS_ENABLE = "CWW4_table_scrollbars_enable";
		public const string C_TABLE_SCROLLBARS_ENABLE_DEFAULT = "no";
		public const string C_TABLE_SCROLLBARS_ENABLE_YES = "yes";
		public const string C_TABLE_SCROLLBARS_WIDTH = "CWW4_table_scrollbars_width";
		public const string C_TABLE_SCROLLBARS_WIDTH_DEFAULT = "600";
		public const string C_TABLE_SCROLLBARS_HEIGHT = "CWW4_table_scrollbars_height";
		public const string C_TABLE_SCROLLBARS_HEIGHT_DEFAULT = "400";
		// END ADMIN/UAP/Syslog Events.aspx

		//ADMIN/AMR/TrxLog.aspx
		public const string C_ADRTrxPerPage = "CWW4_ADRTrxPerPage";
		public const string C_ADRTrxPerPage_Default = "10";

		//PRINTERS/ConfigSets.aspx
		public const string C_ConfigSetsPerPage = "CWW4_ConfigSetsPerPage";
		public const string C_ConfigSetsPerPage_Default = "25";
		public const string C_ConfigSetTasksPerPage = "CWW4_ConfigSetTasksPerPage";
		public const string C_ConfigSetTasksPerPage_Default = "25";

		//COMPUTERS/displayComputers.aspx
		public const string C_COMPUTERSPERPAGE = "CWW4_computersPerPage";
		public const string C_COMPUTERSPERPAGE_DEFAULT = "25";

		//USERS/PrintControlRules.aspx
		public const string C_PrintControlRulesPerPage = "CWW_PrintControlRulesPerPage";
		public const string C_PrintControlRulesPerPage_Default = "25";

		//USERS/PrintPolicyPlans.aspx
		public const string C_PrintPolicyPlansPerPage = "CWW_PrintPolicyPlansPerPage";
		public const string C_PrintPolicyPlansPerPage_Default = "25";

		//USERS/DocumentTypes.aspx
		public const string C_DocumentTypesPerPage = "CWW_PrintDocumentTypesPerPage";
		public const string C_DocumentTypesPerPage_Default = "25";

		//USERS/PrintPolicyLog.aspx
		public const string C_PrintPolicyLogItemsPerPage = "CWW_PrintPolicyLogItemsPerPage";
		public const string C_PrintPolicyLogItemsPerPage_Default = "25";

		//USERS/CustomerGroups.aspx
		public const string C_CustomerGroupItemsPerPage = "CWW_CustomerGroupItemsPerPage";
		public const string C_CustomerGroupItemsPerPage_Default = "25";

		protected string m_disabledCustColumns;

		private bool _bIsValidated;

		#region Page Events
		protected override void OnLoad(EventArgs e)
		{
			if (Form != null)
			{
				// Stops browsers from offering stored values in the console's forms.
				Form.Attributes.Add("autocomplete", "off");
			}
			base.OnLoad(e);
		}
		#endregion

		#region Accessors
		public Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem CommSystem
		{
			get{return mCommunicationSystem;}
		}

		public string getRemoteUserAddress()
		{
			string userAddress = Request.UserHostAddress;
			// "::1" is the IPv6 loopback address.
			if( userAddress == "::1" )
			{
				// this happens if authenticating against localhost
				userAddress = "localhost";
			}
			return userAddress;
		}

		public string getRemoteUserID()
		{
			return Request.ServerVariables["REMOTE_USER"];
		}

		public GlobalSettings GS
		{
			get{ return m_gs; }
		}

		public string LangID
		{
			get{return m_langid;}
		}

		public string LangSubID
		{
			get{return m_langsubid;}
		}

		public LanguageDictionaryChild LangObject
		{
			get{return m_langobject;}
		}

		public string GroupID
		{
			get { return m_groupid; }
			set { m_groupid = value; }
		}

		/// <summary>
		/// The name is computed once and cached. A null group ID converts to 0 here.
		/// </summary>
		public string CompleteGroupName
		{
			get 
			{
				if( m_completeGroupName == null )
					m_completeGroupName = getGroupName( Convert.ToInt32(m_groupid), true );
				
				return m_completeGroupName;
			}
		}

		public string GroupFilter
		{
			get { return m_groupfilter; }
			set { m_groupfilter = value; }
		}
		public string ConfigSetID
		{
			get { return m_ConfigSetID; }
		}
		public int ConfigSetID_int
		{
			// int.Parse throws when the ID is absent or not numeric, so call these only when the
			// ID is known to be present.
			get { return int.Parse( m_ConfigSetID ); }
		}
		public string ConfigSetTypeID
		{
			get { return m_ConfigSetTypeID; }
		}
		public int ConfigSetTypeID_int
		{
			get { return int.Parse( m_ConfigSetTypeID ); }
		}
		public bool CWWPro
		{
			get{ return( (m_gs != null) && m_gs.CWWPro ); }
		}

		public ErrorLog Logger
		{
			get{ return ErrorLog.getInstance(); }
		}

		public string ProductName
		{
			get{ return Common.getProductName( GS ); }
		}

		// ServerID
		public string ServerID
		{
			get { return m_serverid; }
			set { m_serverid = value; }
		}
		public string ServerName
		{
			get { return m_serverName; }
		}

		// Directory
		public string DirectoryID
		{
			get { return m_directoryID; }
			set { m_directoryID = value; }
		}
		public string DirectoryName
		{
			get { return m_directoryName; }
		}

		// ComputersGroup
		public string ComputersGroupID
		{
			get { return m_strComputersGroupID; }
			set { m_strComputersGroupID = value; }
		}
		public string ComputersGroupName
		{
			get { return m_strComputersGroupName; }
		}

		// Domains
		public string DomainID
		{
			get { return m_strDomainID; }
			set { m_strDomainID = value; }
		}
		public string DomainName
		{
			get { return m_strDomainName; }
		}

		// Computers
		public string ComputerID
		{
			get { return m_strComputerID; }
			set { m_strComputerID = value; }
		}
		public string ComputerName
		{
			get { return m_strComputerName; }
		}
		public string ComputerNameWithContext
		{
			get { return m_strComputerNameWithContext; }
		}

		public int PrinterID
		{
			get { return m_printerID; }
			set { m_printerID = value; }
		}

		public string Dsn
		{
			get { return (m_gs != null) ? m_gs.Dsn : ""; }
		}

		public bool CheckForFrames
		{
			get { return this.checkForFrames; }
			set { this.checkForFrames = value; }
		}

		public bool RegisterHeadJavaScript
		{
			get { return this.registerHeadJavaScript; }
			set { this.registerHeadJavaScript = value; }
		}

		public bool CheckForLicense
		{
			get { return this.checkForLicense; }
			set { this.checkForLicense = value; }
		}
		#endregion

		#region static Accessors

		public static string LocalServerDNSName
		{
			get { return Common.getLocalServerDNSName(); }
		}

		public static string LocalServerIPAddress
		{
			get { return Common.getLocalServerIPAddress(); }
		}

		#endregion

		// flags
		protected bool checkForFrames = true;
		private bool registerHeadJavaScript = true;
		private bool checkForLicense = true;

		protected Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem mCommunicationSystem = new Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem();

		/// <summary>The modetype addPrinter passes to addNonNetPrn.aspx (name from the web pages; number not among the files).</summary>
		public enum DeviceEditPageMode { ModeAdd_NonNetworked }

		/// <summary>
		/// Handler order matters. Page_PreInit fills LangID before initMembers runs in Init, and
		/// initMembers uses LangID when it resolves container and group names.
		/// </summary>
		public CWWBasePage()
		{
			this.Page.PreInit += new EventHandler(Page_PreInit);
			this.Page.Init += new EventHandler(initMembers);
			this.Page.Load += new EventHandler(Page_Load);
			this.Page.PreRender += new EventHandler(Page_PreRender);
		}

		/// <summary>
		/// Does nothing without an HTTP context or application, so every ID field stays at its
		/// default. The licence check comes first: Response.Redirect(string) ends the response, so
		/// an unlicensed request reads no request parameters.
		/// </summary>
		private void initMembers( object sender, EventArgs evt )
		{
			if ( (Context == null) || (Context.Application == null) )
			{
				return;
			}

			m_gs = GlobalSettings.getInstance();
			if( this.CheckForLicense )
			{
				checkIfValidLicense();
			}

			m_selectCols = ((NameValueCollection)this.Context.GetSection("appSettings"))["selectColumns"];
			// Replace throws if the "selectColumns" appSetting is missing, so that key must exist.
			// Only "selectColumnsServer" below is guarded against a missing key.
			m_selectCols = m_selectCols.Replace(" ", string.Empty);

			// Appended columns start with a comma, so the configured list must be comma-separated
			// and must not end with a comma.
			if (GS.ADR && GS.ServiceAssistant)
			{
				// add the col to the string to return
				m_selectCols += ",ps_RMRDLastPublishDate";
			}
			if (GS.gs_IsAndroidEnabled)
			{
				// add the col to the string to return
				m_selectCols += ",p2_IsAndroidDeviceConnected";
				m_selectCols += ",p2_AndroidSoftwareLevel";
			}

			// if we do not have the license for device security, we do not need those columns
			if (AppFeatureBasedLicensing.GetLicensedCertProvider() != (int)CertificateProvider.Disabled)
				m_selectCols += ",p_HttpsConfigured,p_HttpCertificateName,p_LastCertificateOperation,p_802Dot1xConfigured,p_802Dot1xCertificateName,p_802Dot1xCertificateExpiratrion,p_HttpsCertificateExpiratrion,p_Last802Dot1xCertificateOperation";

			m_selectColsServer = ((NameValueCollection)this.Context.GetSection("appSettings"))["selectColumnsServer"];
			// A missing "selectColumnsServer" key becomes an empty string, so the appends below
			// still work. The result then starts with a comma.
			try
			{
				m_selectColsServer = m_selectColsServer.Replace(" ", string.Empty);
			}
			catch
			{
				m_selectColsServer = "";
			}

			if (GS.ADR && GS.ServiceAssistant)
			{
				// add the col to the string to return
				m_selectColsServer += ",ps_RMRDLastPublishDate";
			}

			// PMH
			m_selectColsPMH = ((NameValueCollection)this.Context.GetSection("appSettings"))["selectColumnsPMH"];

			// computers
			m_selectColsComputers = ((NameValueCollection)this.Context.GetSection("appSettings"))["selectColumnsComputers"];

			// configsets
			m_selectColsConfigSets = ((NameValueCollection)this.Context.GetSection("appSettings"))["selectColumnsConfigSets"];

			// configsets
			m_selectColsConfigSetTasks = ((NameValueCollection)this.Context.GetSection("appSettings"))["selectColumnsConfigSetTasks"];

			// customerView
			m_selectColsCustomerView = ((NameValueCollection)this.Context.GetSection("appSettings"))["selectColumnsCustomerView"];

			// get Group ID
			m_groupid = getValueString(	getValueString( 
				Encoder.UrlEncode( this.Context.Request.QueryString["groupID"]), this.Context.Request.Form["GroupID"]), null );

			// get group filter
			m_groupfilter = getValueString( getValueString( 
				Encoder.UrlEncode( this.Context.Request.QueryString["groupFilter"]), this.Context.Request.Form["GroupFilter"]), null );

			// Unlike the group ID, these two IDs are taken from the request without encoding.
			// ConfigSetID_int and ConfigSetTypeID_int parse them later.
			m_ConfigSetID = getValueString( getValueString( this.Context.Request.QueryString["ConfigSetID"], this.Context.Request.Form["ConfigSetID"]), null );

			m_ConfigSetTypeID = getValueString( getValueString( this.Context.Request.QueryString["ConfigSetTypeID"], this.Context.Request.Form["ConfigSetTypeID"]), null );

			// get Server ID
			if (!string.IsNullOrEmpty(this.Context.Request.QueryString["ServerID"]))
			{
				m_serverid = getValueString(	getValueString( 
					int.Parse(Encoder.UrlEncode( this.Context.Request.QueryString["ServerID"])).ToString(), this.Context.Request.Form["ServerID"]), null );
			}

			//Get Directory ID
			if (Context.Request.QueryString["DirectoryID"] != null)
			{
				m_directoryID = getValueString( 
					getValueString(int.Parse(Context.Request.QueryString["DirectoryID"]).ToString(), this.Context.Request.Form["DirectoryID"]), null );
			}

			//Get printerID
			m_printerID = Convert.ToInt32(getValueString(getValueString(Context.Request.QueryString["printerID"], Context.Request.Form["printerID"]), "0"));
			// A GUID is consulted only when no numeric printer ID was given.
			if( m_printerID == 0 && Context.Request.QueryString["guid"] != null )
			{
				m_printerID = getPrinterIDFromGUID( Context.Request.QueryString["guid"] );
			}

            // With no group, server or directory selected, the page falls back to group 3.
            if (GroupID == null && ServerID == null && DirectoryID == null)
			{
				int x = 3;
				m_groupid = x.ToString();
			}

			m_langobject = LanguageDictionaryChild.getInstance();
			// Only "1" and "0" change ShowID. Any other value, or none, leaves the flag as it was
			// on the dictionary object.
			if( getValueString( this.Context.Request.QueryString["showID"], string.Empty ).Equals("1") )
			{
				m_langobject.ShowID = true;
			}
			if( getValueString( (this.Context.Request.QueryString["showID"]), string.Empty ).Equals("0") )
			{
				m_langobject.ShowID = false;
			}
			// Names are resolved only after all IDs are read. A null or unknown ID gives whatever
			// the helper returns for it.
			m_serverName = getComputerName( m_serverid );
			m_directoryName = getDirectoryName( m_directoryID );
			m_strComputersGroupID = getValueString(getValueString(this.Context.Request.QueryString["ComputersGroupID"], Context.Request.Form["ComputersGroupID"]), null);
			m_strComputersGroupName = getContainerName(m_strComputersGroupID);
			m_strDomainID = getValueString(getValueString(this.Context.Request.QueryString["DomainID"], Context.Request.Form["DomainID"]), null);
			m_strDomainName = getContainerName(m_strDomainID);
			m_strComputerID = getValueString(getValueString(this.Context.Request.QueryString["ComputerID"], Context.Request.Form["ComputerID"]), null);
			m_strComputerName = getComputerName( m_strComputerID );
			// Must stay last, because it combines ComputerName, DomainName and ComputersGroupName
			// assigned just above.
			m_strComputerNameWithContext = getComputerNameWithContext();
		}

		private void Page_PreRender(object sender, EventArgs e)
		{
			// Bound boxes are opened only on a postback that was validated and failed. This lets
			// the user see the invalid fields.
			if ( Page.IsPostBack && IsValidated && !Page.IsValid )
			{
				SearchForInvalidBoundBox( Page );
			}
		}

		/// <summary>
		/// The whole page is rendered into memory first, so its HTML can be rewritten by
		/// AdjustFormPostback before it reaches the response.
		/// </summary>
		protected override void Render(System.Web.UI.HtmlTextWriter output)
		{
			HtmlTextWriter writer = new HtmlTextWriter(new StringWriter());
			base.Render(writer);     // render the existing page output to the string writer
			output.Write(AdjustFormPostback(writer.InnerWriter.ToString()));  // on the string write there is now html code of rendered page: override the default form post back to take care of form relative Uri
		}
		private void Page_PreInit(object sender, EventArgs e)
		{
			// Culture is set in PreInit, before any control formats dates or numbers.
			m_langid = getLanguageID ( out m_langsubid );

			setCulture( m_langid, m_langsubid );
		}

		private void Page_Load(object sender, EventArgs e)
		{
			if ( !this.Page.IsPostBack )
			{
				// Convert.ToBoolean(null) is false, so the frame check runs unless NextDM=true is
				// given. A NextDM value that is not a boolean throws FormatException.
				if ( (Convert.ToBoolean(Request.QueryString["NextDM"]) == false) && this.CheckForFrames )
				{
					RegisterCheckForFrames();
				}

				if ( this.RegisterHeadJavaScript )
				{
					registerHeadScript();
				}
			}
		}

		protected string getDBString( IDataReader dReader, string column )
		{
			// Both wrappers pass the database text through the HTML sanitizer before it is used in
			// markup.
			return SanitizerCenter.GetSafeHtmlFragment(Common.getDBStringEmpty( dReader, column ));
		}

		protected string getDBStringEmpty( IDataReader dReader, string column )
		{
			return SanitizerCenter.GetSafeHtmlFragment(Common.getDBStringEmpty( dReader, column ));
		}

		protected int getDBTinyInt( IDataReader dReader, string column )
		{
			return Common.getDBTinyInt( dReader, column );
		}
	
		protected int getDBInt32( IDataReader dReader, string column )
		{
			return Common.getDBInt32( dReader, column );
		}

		protected long getDBInt64( IDataReader dReader, string column )
		{
			return Common.getDBInt64( dReader, column );
		}

		protected bool getDBBit( IDataReader dReader, string column )
		{
			return Common.getDBBit( dReader, column );
		}
	
		protected DateTime getDBDateTime( IDataReader dReader, string column )
		{
			return Common.getDBDateTime( dReader, column );
		}

		protected string getGuid( IDataReader dReader, string column )
		{
			return Common.getGuid( dReader, column );
		}

		public string getComputerName( string strComputerID )
		{
			return Common.getComputerName( strComputerID, GS );
		}

		public string getComputerNameWithContext()
		{
			return Common.getComputerNameWithContext(ComputerName, DomainName, ComputersGroupName);
		}
		
		public string getContainerName( string strCurrentContainerID )
		{
			return Common.getContainerName( LangObject, strCurrentContainerID, GS, LangID );
		}

		public string getValueString( string vSource, string vDefault )
		{
			return Common.getValueString( vSource, vDefault );
		}

		public string getGroupName( int iCurrentGroupID, bool blComplete )
		{
			return Common.getGroupName( LangObject, LangID, iCurrentGroupID, blComplete, GS );
		}

		public List<string> getAppName( )
		{
			return Common.getAppName( LangObject, LangID );
		}

		public string formatCanonicalDate( DateTime inDate )
		{
			return Common.formatCanonicalDate( inDate );
		}

		public bool ValidateEMailAddress( string strAddressToValidate )
		{
			return Common.ValidateEMailAddress( strAddressToValidate );
		}

		public string GetPortTypeNames( PortType enumPortType )
		{
			return Common.GetPortTypeNames( enumPortType, LangObject, LangID );
		}

		public string getStatusAge( DateTime pastDate )
		{
			return Common.getStatusAge( pastDate, LangObject, LangID );
		}

		private string getLanguageID ( out string strSubLanguage )
		{
			return Common.getLanguageID( out strSubLanguage, Request, Context );
		}
	
		public string getChassisString ( ChassisType ctChassisType )
		{
			return Common.getChassisString( ctChassisType, LangObject, LangID );
		}

		public string getDiscoveryMethod ( int intDiscoveryMethod )
		{
			return Common.getDiscoveryMethod( intDiscoveryMethod, GS, LangObject, LangID );
		}

		public string genErrorText( string errMessage, IconType severity = IconType.Error )
		{
			return resolveIcon( Common.genErrorText( errMessage, severity ) );
		}

		/// <summary>
		/// Rewrites the app-relative icon paths produced by genErrorText into URLs that resolve
		/// from the current page's folder.
		/// </summary>
		public string resolveIcon( string strErrorText )
		{
			strErrorText = strErrorText.Replace("~/images/okay.gif", Page.ResolveUrl("~/images/okay.gif"));
			strErrorText = strErrorText.Replace("~/images/warning.gif", Page.ResolveUrl("~/images/warning.gif"));
			strErrorText = strErrorText.Replace("~/images/error.gif", Page.ResolveUrl("~/images/error.gif"));

			return strErrorText;
		}

		public string fixSpecialChars( string strIn )
		{
			return Common.fixSpecialChars( strIn );
		}

		protected string formatHopCount( int hopCount )
		{
			return Common.formatHopCount( hopCount, LangObject, LangID );
		}

		public string getDisabledCustomColumns()
		{
			return Common.getDisabledCustomColumns( GS );
		}

		public string getEnabledCustomColumns()
		{
			return Common.getEnabledCustomColumns( GS );
		}

		// get the scheduler object from the application session
		public BradaVia getScheduler()
		{
			return Common.getScheduler( this.Page, GS, LangObject, LangID );
		}

		protected string getMarkerUnitString( int markerUnit )
		{
			return Common.getMarkerUnitString( LangObject, LangID, markerUnit );
		}

        public string getfilterColumns()
		{
			return Common.getfilterColumns( GS );
		}

		public string getfilterColumnsForComputers()
		{
			return Common.getfilterColumnsForComputers( GS );
		}

		public string getfilterColumnsForConfigSetTasks()
		{
			return Common.getfilterColumnsForConfigSetTasks( GS );
		}

		public string getfilterColumnsForPrintPolicies()
		{
			return Common.getfilterColumnsForPrintPolicies( GS );
		}

		public string getfilterColumnsForPrintControlRules()
		{
			return Common.getfilterColumnsForPrintControlRules( GS );
		}

		public string getfilterColumnsForPrintPolicyLog()
		{
			return Common.getfilterColumnsForPrintPolicyLog( GS );
		}

		protected string getAllColumnsString()
		{
			return m_selectCols;
		}

		protected string getAllColumnsStringServer()
		{
			return m_selectColsServer;
		}

		protected string getAllColumnsStringPMH()
		{
			return m_selectColsPMH;
		}

		protected string getAllColumnsStringComputers()
		{
			return m_selectColsComputers;
		}

		protected string getAllColumnsStringConfigSets()
		{
			return m_selectColsConfigSets;
		}

		protected string getAllColumnsStringConfigSetTasks()
		{
			return m_selectColsConfigSetTasks;
		}

		protected string getAllColumnsStringCustomerView()
		{
			return m_selectColsCustomerView;
		}

		public static String getActionDisplayFromCookie()
		{
			return HttpCommon.getValueFromCookie(C_ACTIONDISPLAY, C_ACTIONDISPLAY_DEFAULT);
		}

		public static String getPrintersPerPageFromCookie()
		{
			return HttpCommon.getValueFromCookie(C_PRINTERSPERPAGE, C_PRINTERSPERPAGE_DEFAULT);
		}

		public static String getComputersPerPageFromCookie()
		{
			return HttpCommon.getValueFromCookie(C_COMPUTERSPERPAGE, C_COMPUTERSPERPAGE_DEFAULT);
		}

		public static String getPrintControlRulesPerPageFromCookie()
		{
			return HttpCommon.getValueFromCookie(C_PrintControlRulesPerPage, C_PrintControlRulesPerPage_Default);
		}

		public static String getPrintPolicyPlansPerPageFromCookie()
		{
			return HttpCommon.getValueFromCookie(C_PrintPolicyPlansPerPage, C_PrintPolicyPlansPerPage_Default);
		}

		public static String getDocumentTypesPerPageFromCookie()
		{
			return HttpCommon.getValueFromCookie(C_DocumentTypesPerPage, C_DocumentTypesPerPage_Default);
		}

		public static String getPrintPolicyLogItemsPerPageFromCookie()
		{
			return HttpCommon.getValueFromCookie(C_PrintPolicyLogItemsPerPage, C_PrintPolicyLogItemsPerPage_Default);
		}

		public static string getCustomerGroupItemsPerPageFromCookie()
		{
			return HttpCommon.getValueFromCookie(C_CustomerGroupItemsPerPage, C_CustomerGroupItemsPerPage_Default);
		}

		public static String getTrxLogEntriesPerPageFromCookie()
		{
			return HttpCommon.getValueFromCookie(C_ADRTrxPerPage, C_ADRTrxPerPage_Default);
		}

		public static String getConfigSetsPerPageFromCookie()
		{
			return HttpCommon.getValueFromCookie(C_ConfigSetsPerPage, C_ConfigSetsPerPage_Default);
		}

		public static String getConfigSetTasksPerPageFromCookie()
		{
			return HttpCommon.getValueFromCookie(C_ConfigSetTasksPerPage, C_ConfigSetTasksPerPage_Default);
		}

		public static String getLogsPerPageFromCookie()
		{
			return HttpCommon.getValueFromCookie(C_LOGSPERPAGE, C_LOGSPERPAGE_DEFAULT);
		}

		public static String getEventsPerPageFromCookie()
		{
			return HttpCommon.getValueFromCookie(C_EVENTSPERPAGE, C_EVENTSPERPAGE_DEFAULT);
		}

		/// <summary>
		/// Accepts one or more word tokens joined by '|', with optional whitespace around each. For
		/// example, "p_icon | p_model" passes, but "p_icon||p_model", "a,b" and "" fail.
		/// </summary>
		private static bool verifyList(string p_List)
		{
			Regex myRegex = new Regex("^(\\s)*(\\w|\\d|_)+((\\s)*\\|(\\s)*(\\w|\\d|_)+(\\s)*)*$");
			return myRegex.Match(p_List).Success;
		}

		/// <summary>
		/// Each column reader follows the same pattern. It checks the cookie against the allowed
		/// columns, re-reads it, and falls back to the default list when the text does not have the
		/// pipe-list form.
		/// </summary>
		public static String getColumnsFromCookie(bool isCWWPro)
		{
			String p_list;
			if (isCWWPro)
			{
				SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS, C_DATAFIELDCOLUMNS_XDM_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_XDM_ALL.Split('|'));
				p_list = HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS, C_DATAFIELDCOLUMNS_XDM_DEFAULT);
				if (verifyList(p_list))
					return p_list;
				else
					return C_DATAFIELDCOLUMNS_XDM_DEFAULT;
			}
			else
			{
				SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS, C_DATAFIELDCOLUMNS_CWW_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_XDM_ALL.Split('|'));
				p_list = HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS, C_DATAFIELDCOLUMNS_CWW_DEFAULT);
				if (verifyList(p_list))
					return p_list;
				else
					return C_DATAFIELDCOLUMNS_CWW_DEFAULT;
			}
		}

		public static String getColumnsFromCookiePMH()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_PMH, C_DATAFIELDCOLUMNS_PMH_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_XDM_ALL.Split('|'));
			String p_list = HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_PMH, C_DATAFIELDCOLUMNS_PMH_DEFAULT);
			if (verifyList(p_list))
				return p_list;
			else
				return C_DATAFIELDCOLUMNS_PMH_DEFAULT;
		}

		public static String getColumnsFromCookieComputers()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_COMPUTERS, C_DATAFIELDCOLUMNS_COMPUTERS_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_XDM_ALL.Split('|'));
			String p_list = HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_COMPUTERS, C_DATAFIELDCOLUMNS_COMPUTERS_DEFAULT);
			if (verifyList(p_list))
				return p_list;
			else
				return C_DATAFIELDCOLUMNS_COMPUTERS_DEFAULT;
		}

		public static String getColumnsFromCookieJTA()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_JTA, C_DATAFIELDCOLUMNS_JTA_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_XDM_ALL.Split('|'));
			String p_list = HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_JTA, C_DATAFIELDCOLUMNS_JTA_DEFAULT);
			if (verifyList(p_list))
				return p_list;
			else
				return C_DATAFIELDCOLUMNS_JTA_DEFAULT;
		}

		public static String getColumnsFromCookieConfigSets()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_CONFIGSETS, C_DATAFIELDCOLUMNS_CONFIGSETS_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_XDM_ALL.Split('|'));
			String p_list = HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_CONFIGSETS, C_DATAFIELDCOLUMNS_CONFIGSETS_DEFAULT);
			if (verifyList(p_list))
				return p_list;
			else
				return C_DATAFIELDCOLUMNS_CONFIGSETS_DEFAULT;
		}

		public static String getColumnsFromCookieConfigSetTasks()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_CONFIGSETTASKS, C_DATAFIELDCOLUMNS_CONFIGSETTASKS_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_XDM_ALL.Split('|'));
			return HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_CONFIGSETTASKS, C_DATAFIELDCOLUMNS_CONFIGSETTASKS_DEFAULT);
		}

		public static String getTopPagingBarFromCookie()
		{
			return HttpCommon.getValueFromCookie(C_TOPPAGINGBAR, C_TOPPAGINGBAR_DEFAULT);
		}

		public static String getTableScrollbarsEnableFromCookie()
		{
			return HttpCommon.getValueFromCookie(C_TABLE_SCROLLBARS_ENABLE, C_TABLE_SCROLLBARS_ENABLE_DEFAULT);
		}

		public static String getTableScrollbarsWidthFromCookie()
		{
			int temp;
			SecurityCommon.ValidateRequestData(out temp, HttpCommon.getValueFromCookie(C_TABLE_SCROLLBARS_WIDTH, C_TABLE_SCROLLBARS_WIDTH_DEFAULT));
			return HttpCommon.getValueFromCookie(C_TABLE_SCROLLBARS_WIDTH, C_TABLE_SCROLLBARS_WIDTH_DEFAULT);
		}

		public static String getTableScrollbarsHeightFromCookie()
		{
			int temp;
			SecurityCommon.ValidateRequestData(out temp, HttpCommon.getValueFromCookie(C_TABLE_SCROLLBARS_HEIGHT, C_TABLE_SCROLLBARS_HEIGHT_DEFAULT));
			return HttpCommon.getValueFromCookie(C_TABLE_SCROLLBARS_HEIGHT, C_TABLE_SCROLLBARS_HEIGHT_DEFAULT);
		}

		public static String getDriversPerPageFromCookie()
		{
			return HttpCommon.getValueFromCookie(C_DRIVERSPERPAGE, C_DRIVERSPERPAGE_DEFAULT);
		}

		public static String getColumnsFromCookieReports()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_REPORTS, C_DATAFIELDCOLUMNS_REPORTS_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_REPORTS_DEFAULT.Split('|'));
			return HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_REPORTS, C_DATAFIELDCOLUMNS_REPORTS_DEFAULT);
		}

		public static String getColumnsFromCookieAMRTrxLog()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_AMRTRXLOG, C_DATAFIELDCOLUMNS_AMRTRXLOG_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_AMRTRXLOG_DEFAULT.Split('|'));
			String p_list = HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_AMRTRXLOG, C_DATAFIELDCOLUMNS_AMRTRXLOG_DEFAULT);
			if (verifyList(p_list))
				return p_list;
			else
				return C_DATAFIELDCOLUMNS_AMRTRXLOG_DEFAULT;
		}

		/// <summary>
		/// "yes" and "no" both satisfy the list grammar, so only malformed cookie text falls back
		/// to "yes".
		/// </summary>
		public static String getCommentDisplayFromCookie()
		{
			String p_list = HttpCommon.getValueFromCookie(C_COMMENTDISPLAY, C_COMMENTDISPLAY_DEFAULT);
			if (verifyList(p_list))
				return p_list;
			else
				return C_COMMENTDISPLAY_DEFAULT;
		}

		public static String getColumnsFromCookieNetworkSummary()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_NETWORKSUMMARY, C_DATAFIELDCOLUMNS_NETWORKSUMMARY_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_NETWORKSUMMARY_ALL.Split('|'));
			String p_list = HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_NETWORKSUMMARY, C_DATAFIELDCOLUMNS_NETWORKSUMMARY_DEFAULT);
			if (verifyList(p_list))
				return p_list;
			else
				return C_DATAFIELDCOLUMNS_NETWORKSUMMARY_DEFAULT;
		}

		public static String getColumnsFromCookieNetworkSummaryDetailsDisco()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSDISCO, C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSDISCO_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSDISCO_DEFAULT.Split('|'));
			String p_list = HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSDISCO, C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSDISCO_DEFAULT);
			if (verifyList(p_list))
				return p_list;
			else
				return C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSDISCO_DEFAULT;
		}

		public static String getColumnsFromCookieNetworkSummaryDetailsEvent()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSEVENT, C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSEVENT_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSEVENT_DEFAULT.Split('|'));
			String p_list = HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSEVENT, C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSEVENT_DEFAULT);
			if (verifyList(p_list))
				return p_list;
			else
				return C_DATAFIELDCOLUMNS_NETWORKSUMMARYDETAILSEVENT_DEFAULT;
		}

		public static String getColumnsFromCookieDiscovery(bool bCWWPro)
		{
			if(bCWWPro)
			{
				SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_DISCOVERY, C_DATAFIELDCOLUMNS_DISCOVERY_DEFAULT_XDM).Split('|'), C_DATAFIELDCOLUMNS_XDM_ALL.Split('|'));
				String p_list = HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_DISCOVERY, C_DATAFIELDCOLUMNS_DISCOVERY_DEFAULT_XDM);
				if (verifyList(p_list))
					return p_list;
				else
					return C_DATAFIELDCOLUMNS_DISCOVERY_DEFAULT_XDM;
			}
			else
			{
				SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_DISCOVERY, C_DATAFIELDCOLUMNS_DISCOVERY_DEFAULT_CWW).Split('|'), C_DATAFIELDCOLUMNS_XDM_ALL.Split('|'));
				String p_list = HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_DISCOVERY, C_DATAFIELDCOLUMNS_DISCOVERY_DEFAULT_CWW);
				if (verifyList(p_list))
					return p_list;
				else
					return C_DATAFIELDCOLUMNS_DISCOVERY_DEFAULT_CWW;
			}
		}

		public static String getColumnsFromCookieDiscoveryResults()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_DISCOVERYRESULTS, C_DATAFIELDCOLUMNS_DISCOVERYRESULTS_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_XDM_ALL.Split('|'));
			String p_list = HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_DISCOVERYRESULTS, C_DATAFIELDCOLUMNS_DISCOVERYRESULTS_DEFAULT);
			if (verifyList(p_list))
				return p_list;
			else
				return C_DATAFIELDCOLUMNS_DISCOVERYRESULTS_DEFAULT;
		}

		public static String getColumnsFromCookieDiscoveryResultsComputers()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_DISCOVERYRESULTSCOMPUTERS, C_DATAFIELDCOLUMNS_DISCOVERYRESULTSCOMPUTERS_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_DISCOVERYRESULTSCOMPUTERS_DEFAULT.Split('|'));
			String p_list = HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_DISCOVERYRESULTSCOMPUTERS, C_DATAFIELDCOLUMNS_DISCOVERYRESULTSCOMPUTERS_DEFAULT);
			if (verifyList(p_list))
				return p_list;
			else
				return C_DATAFIELDCOLUMNS_DISCOVERYRESULTSCOMPUTERS_DEFAULT;
		}

		public static String getColumnsFromCookieUpgradeFiles()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_UPGRADE_FILES, C_DATAFIELDCOLUMNS_UPGRADE_FILES_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_UPGRADE_FILES_DEFAULT.Split('|'));
			String p_list = HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_UPGRADE_FILES, C_DATAFIELDCOLUMNS_UPGRADE_FILES_DEFAULT);
			if (verifyList(p_list))
				return p_list;
			else
				return C_DATAFIELDCOLUMNS_UPGRADE_FILES_DEFAULT;
		}

		public static string getColumnsFromCookieUpgradeTasks()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_UPGRADE_TASKS, C_DATAFIELDCOLUMNS_UPGRADE_TASKS_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_UPGRADE_TASKS_DEFAULT.Split('|'));
			String p_list = HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_UPGRADE_TASKS, C_DATAFIELDCOLUMNS_UPGRADE_TASKS_DEFAULT);
			if (verifyList(p_list))
				return p_list;
			else
				return C_DATAFIELDCOLUMNS_UPGRADE_TASKS_DEFAULT;
		}

		public static String getColumnsFromCookieDeviceBasedAccountingDomainGroup()
		{
			return C_DATAFIELDCOLUMNS_DEVICEBASEDACCOUNTINGDOMAINGROUP_DEFAULT;
		}

		/// <summary>
		/// The connected-mode default and the ordinary default currently hold the same columns.
		/// </summary>
		public static String getColumnsFromCookieDeviceBasedAccounting()
		{
			string defaultList = "";
			if (GlobalSettings.getInstance().gs_SynchCustomersAndChargebackCodesWithXSM)
			{
				defaultList = C_DATAFIELDCOLUMNS_DEVICEBASEDACCOUNTINGUSERS_CONNECTEDMODE_DEFAULT;
			}
			else
			{
				defaultList = C_DATAFIELDCOLUMNS_DEVICEBASEDACCOUNTINGUSERS_DEFAULT;
			}

			String adminTrackingUser = HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_DEVICEBASEDACCOUNTINGUSERS, defaultList);

			// A reset removes the cookie from this request's cookie collection, so the re-read
			// below returns the default list.
			bool isCookieReseted = CheckResetCookie(C_DATAFIELDCOLUMNS_DEVICEBASEDACCOUNTINGUSERS, adminTrackingUser.Split('|'), C_DATAFIELDCOLUMNS_XDM_ALL.Split('|'));
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_DEVICEBASEDACCOUNTINGUSERS, C_DATAFIELDCOLUMNS_DEVICEBASEDACCOUNTINGUSERS_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_XDM_ALL.Split('|'));


			if(isCookieReseted)
			{
				adminTrackingUser = HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_DEVICEBASEDACCOUNTINGUSERS, defaultList);
			}

			if (GlobalSettings.getInstance().CWWPro)
			{
				if (MobilePrintManager.GetAdminSettings().IsMobilePrintEnabled == false)
				{
					if (adminTrackingUser.Contains("|IsMobilePrintEnabled"))
					{
						// Remove cuts from the first match to the end. For example,
						// "A|IsMobilePrintEnabled|B" becomes "A", so every column after it is
						// dropped as well.
						adminTrackingUser = adminTrackingUser.Remove(adminTrackingUser.IndexOf("|IsMobilePrintEnabled"));
					}
					if (adminTrackingUser.Contains("|DirectPrintingJobHoldStatus"))
					{
						adminTrackingUser = adminTrackingUser.Remove(adminTrackingUser.IndexOf("|DirectPrintingJobHoldStatus"));
					}
				}
			}

			return adminTrackingUser;
		}

		/// <summary>
		/// Resets only when the cookie lists fewer columns than the allowed set and at least one of
		/// them is not allowed. Entries are compared after trimming. Only the incoming request's
		/// collection is changed; the browser's cookie is left as it is.
		/// </summary>
		public static bool CheckResetCookie(string cookieName, string[] currCookie, string[] allStrings)
		{
			bool cookieResetted = false;
			if (allStrings.Length > currCookie.Length)
			{
				allStrings = allStrings.Select(item => item.Trim()).ToArray();

				bool result = currCookie.All(element => allStrings.Contains(element.Trim()));

				if (Array.FindAll(currCookie, column => !allStrings.Contains(column.Trim())).Length > 0 && !result)
				{
					if (HttpContext.Current != null && HttpContext.Current.Request.Cookies[cookieName] != null)
					{
						HttpContext.Current.Request.Cookies.Remove(cookieName);
						cookieResetted = true;
					}
				}
			}
			return cookieResetted;
		}

		public static String getColumnsFromCookiePrintPolicyPlans()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_PRINTPOLICYPLANS, C_DATAFIELDCOLUMNS_PRINTPOLICYPLANS_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_PRINTPOLICYPLANS_DEFAULT.Split('|'));
			return HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_PRINTPOLICYPLANS, C_DATAFIELDCOLUMNS_PRINTPOLICYPLANS_DEFAULT);
		}

		public static String getColumnsFromCookiePrintControlRules()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_PRINTCONTROLRULES, C_DATAFIELDCOLUMNS_PRINTCONTROLRULES_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_PRINTCONTROLRULES_DEFAULT.Split('|'));
			return removeColumnFromCookies(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_PRINTCONTROLRULES, C_DATAFIELDCOLUMNS_PRINTCONTROLRULES_DEFAULT), "ColorMode");
		}
		
		/// <summary>
		/// Wrapping the list in pipes makes only whole names match. For example, "A|ColorMode|B"
		/// becomes "A|B", "ColorMode" becomes "", and "ColorModeX" is kept. Because the replaced
		/// matches cannot overlap, of two adjacent copies of the name, one copy survives.
		/// </summary>
		public static String removeColumnFromCookies(string columns, string column)
		{
			columns = "|" + columns + "|";
			columns = columns.Replace("|" + column + "|", "|");
			columns = columns.Remove(0, 1);
			if (columns.Length > 0)
			{
				columns = columns.Remove(columns.Length - 1, 1);
			}
			return columns;
		}

		public static String getColumnsFromCookieDocumentTypes()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_DOCUMENTTYPES, C_DATAFIELDCOLUMNS_DOCUMENTTYPES_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_DOCUMENTTYPES_DEFAULT.Split('|'));
			return HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_DOCUMENTTYPES, C_DATAFIELDCOLUMNS_DOCUMENTTYPES_DEFAULT);
		}

		public static String getColumnsFromCookiePrintPolicyLog()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_PRINTPOLICYLOG, C_DATAFIELDCOLUMNS_PRINTPOLICYLOG_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_PRINTPOLICYLOG_DEFAULT.Split('|'));
			return HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_PRINTPOLICYLOG, C_DATAFIELDCOLUMNS_PRINTPOLICYLOG_DEFAULT);
		}
		public static String getColumnsFromCookieChargebackCodes()
		{
			string defaultList = "CustomerChargebackEntryID|Name|ChargebackPIN|Description";
			return defaultList;
		}
		public static String getColumnsFromCookieCustomerGroups()
		{
			SecurityCommon.ValidateColumns(HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_CUSTOMERGROUPS, C_DATAFIELDCOLUMNS_CUSTOMERGROUPS_DEFAULT).Split('|'), C_DATAFIELDCOLUMNS_CUSTOMERGROUPS_DEFAULT.Split('|'));
			return HttpCommon.getValueFromCookie(C_DATAFIELDCOLUMNS_CUSTOMERGROUPS, C_DATAFIELDCOLUMNS_CUSTOMERGROUPS_DEFAULT);
		}

		public static String getColumnsFromCookieCustomerView()
		{
			return C_DATAFIELDCOLUMNS_CUSTOMERVIEW_DEFAULT;
		}

		public string GetTableAutoRefreshString()
		{
			if( GS.gs_tableRefresh )
			{
				// The refresh delay is in seconds, so 5 minutes gives CONTENT="300". The page is
				// marked no-cache so the refresh fetches fresh data.
				string result = string.Format( "<META HTTP-EQUIV=\"REFRESH\" CONTENT=\"{0};URL={1}\">", GS.gs_tableRefreshMinutes*60, Encoder.HtmlAttributeEncode( Request.Url.PathAndQuery ) );
				Response.Cache.SetCacheability( HttpCacheability.NoCache );
				return result;
			}
			return "";
		}

		/// <summary>
		/// The disabled custom columns come back as a comma-separated list, or as the literal
		/// "nothing" when there are none. Remove drops only the first occurrence of each name.
		/// </summary>
		public void RemoveDisabledColumns( ref StringCollection columns, bool removeDisabledCustomColumns )
		{
			StringCollection disabledColumns = new StringCollection();

			if( !CWWPro )
			{
				disabledColumns.AddRange( new string[]{
								   "cntNewComputers",
								   "cntComputersFound",
								   "cntBasicComputerFetches",
								   "cntDetailedComputerFetches"});

				disabledColumns.AddRange( new string[]{
								   "p_ipAddressChanged",
								   "p_targetVolume",
								   "p_utilizationRate"});

				disabledColumns.AddRange( new string[]{
								   "q_accounting",
								   "c_XrxAcctAgent"});

				disabledColumns.AddRange( new string[]{
								   "p_duplexPct",
								   "p_obrefenAssetNumber"});

				disabledColumns.AddRange( new string[]{
								   "PrintPolicyPlanName"});
			}

			if( removeDisabledCustomColumns )
			{
				string customColList = getDisabledCustomColumns();
				if( customColList != "nothing" )
					disabledColumns.AddRange( customColList.Split( ',' ) );
			}

			if( !GS.ADR )
			{
				disabledColumns.AddRange( new string[]{
								   "ps_InGroup",
								   "ps_RegistrationStatus",
								   "ps_AMRTotalMeterSentDate",
								   "ps_ASRLastPublishDate",
								   "ps_RMRDLastPublishDate"} );
			}

			

			foreach( string col in disabledColumns )
			{
				if( columns.Contains( col ) )
					columns.Remove( col );
			}
		}

		// the purpose of this is to enable langauge code to have a prefix/postfix
		// string without having to wrap the LangObject access in its own function
		public string TranslateAll( string message )
		{
			return this.LangObject.getAllStringsByEnumName( this.LangID, message );
		}

		public string getString( string enumName )
		{
			return this.LangObject.getString( this.LangID, enumName );
		}

		public void GetOrderedGroupHierarchy( ref ArrayList alNames, ref ArrayList alIDs, ref int iLongestEntry, bool blTruncate, int iMaxLevelsToRetrieve )
		{
			Common.GetOrderedGroupHierarchy( GS, ref alNames, ref alIDs, ref iLongestEntry, blTruncate, iMaxLevelsToRetrieve );
		}

		/// <summary>
		/// An unlicensed request is redirected to the licence page, and Redirect ends the response,
		/// so false is returned only when the redirect does not end it.
		/// </summary>
		public bool checkIfValidLicense()
		{
			License lic = new License( (IGlobalSettings) this.GS );
			bool valid = lic.IsLicensed;
			if( !valid )
				this.Context.Response.Redirect(Page.ResolveUrl("~/Administration/adminLicense.aspx"));

			return valid;
		}

		/// <summary>
		/// A null or non-numeric ID returns "" without a database call.
		/// </summary>
		public string getDirectoryName( string currentDirectoryID)
		{
			Int32 directoryID = 0;
			string directoryName ="";

			if( !Int32.TryParse(currentDirectoryID, out directoryID) )
				return "";

			DomainsDB domainDb = new DomainsDB( GS.Dsn );
			
			directoryName = domainDb.getDomainNameByID(directoryID);

			return directoryName;
		}

		/// <summary>
		/// strURL must not be null, because it is trimmed before the try. Relative or malformed
		/// URLs are logged and give "", as do URLs whose scheme is not http or https. Valid ones
		/// come back in absolute form.
		/// </summary>
		public string validateURL( string strURL )
		{
			string p_URL = "";

			if( strURL.Trim().Length != 0 )
			{
				try
				{
					Uri uri = new Uri( strURL );
					if( uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps )
						return uri.AbsoluteUri;
				}
				catch ( UriFormatException ue )
				{
					ErrorLog.getInstance().logInfo( ue.Message ); // note error and continue 
				}
				catch ( ArgumentNullException ae )
				{
					ErrorLog.getInstance().logInfo( ae.Message ); // note error and continue 
				}
			}

			return p_URL;
		}

		/// <summary>
		/// Builds an HTML fragment. An example is the SDE_EVERY text, " 2 ", the SDE_HOURS text,
		/// then "&lt;br&gt;", the next-scheduled line, and optional status lines. Every failure to
		/// find the event gives one of the "unable to retrieve" texts instead of throwing.
		/// </summary>
		public string DisplaySchedule( bool blStatus, string strEventName, int iSettings )
		{
			BradaVia schedObject = getScheduler();

			if( schedObject == null )
				return "";

			string display = "";

			try
			{
				if( !schedObject.EventExists( strEventName ) )
				{
					display = LangObject.getString( this.LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE1" );
					return display;
				}
			}
			catch( ArgumentNullException )
			{
				display = LangObject.getString( this.LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE" );
				return display;
			}
			catch( ArgumentException )
			{
				display = LangObject.getString( this.LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE" );
				return display;
			}
			catch( FormatException )
			{
				display = LangObject.getString( this.LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE" );
				return display;
			}
			catch( NotSupportedException )
			{
				display = LangObject.getString( this.LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE" );
				return display;
			}
			catch( MethodAccessException )
			{
				display = LangObject.getString( this.LangID, "SDE_UNABLE_RETRIEVE_SCHEDULE" );
				return display;
			}

			IntervalEnum interval = IntervalEnum.Never;
			long count = 0;
			// This placeholder is overwritten by GetScheduleForEvent.
			DateTime nextTime = System.DateTime.Now;

			schedObject.GetScheduleForEvent( strEventName, ref interval, ref count, ref nextTime );

			if ( interval == IntervalEnum.Never )
			{
				display = LangObject.getString( this.LangID, "SDE_NEVER" );
				return display;
			}

			display = LangObject.getString( this.LangID, "SDE_EVERY" ) + " " + count.ToString() + " ";
			// Status schedules are labelled in minutes, but event names that start with the
			// Conformance or LocalAgentPolling action number keep their real interval unit.
			bool forceTheCheckIn = blStatus;
			if (strEventName.StartsWith(((int)CreateEventActionType.Conformance).ToString()) || strEventName.StartsWith(((int)CreateEventActionType.LocalAgentPolling).ToString()))
			{
				forceTheCheckIn = false;
			}
			if ( forceTheCheckIn )
			{
				display += LangObject.getString( this.LangID, "SDE_MINUTES" );
			}
			else if ( interval == IntervalEnum.Hours )
			{
				display += LangObject.getString( this.LangID, "SDE_HOURS" );
			}
			else if ( interval == IntervalEnum.Day )
			{
				display += LangObject.getString( this.LangID, "SDE_DAYS" );
			}
			else if ( interval == IntervalEnum.Weeks )
			{
				display += LangObject.getString( this.LangID, "SDE_WEEKS" );
			}
			else if ( interval == IntervalEnum.Months )
			{
				display += LangObject.getString( this.LangID, "SDE_MONTHS" );
			}
            else if(interval == IntervalEnum.Minute || interval == IntervalEnum.Conformance)
			{
				display += LangObject.getString(this.LangID, "SDE_MINUTES");
			}

			display += "<br>";

			display = display + LangObject.getString( this.LangID, "SDE_NEXT_SCHEDULED" ) + " " + nextTime.ToString();

			if ( blStatus )
			{
				// Bit 1024 is tested before bit 16. Both give the full-status line.
				if ( (iSettings & 1024) > 0 )
				{
					display += "<br>";
					display += LangObject.getString( this.LangID, "SDE_FULL_STATUS" );
				}
				else if ( (iSettings & 16) > 0 )
				{
					display += "<br>";
					display += LangObject.getString( this.LangID, "SDE_FULL_STATUS" );
				}
				else
				{
					string statusTypeString = "";
					// Only the event named "Status" uses the global interval settings. Names
					// shaped "<id>-..." are checked per schedule ID, and a non-numeric prefix
					// falls back to basic status. Any other name adds an empty line.
					if( strEventName == "Status" )
					{
						if( Common.IsBasicStatusPlus( 0, false,
								(AdvancedSettingIntervalEnum)GS.gs_metersIntervalType,
								(AdvancedSettingIntervalEnum)GS.gs_suppliesIntervalType,
								(AdvancedSettingIntervalEnum)GS.gs_printerAlertsIntervalType ) )
						{
							statusTypeString = LangObject.getString( this.LangID, "SDE_BASIC_PLUS" );
						}
						else
						{
							statusTypeString = LangObject.getString( this.LangID, "SDE_BASIC_STATUS" );
						}
					}
					else if( strEventName.Contains("-") )
					{
						int schedID = 0;
						if (Int32.TryParse(strEventName.Split('-')[0], out schedID))
						{
							if (Common.IsBasicStatusPlus(schedID, true, null, null, null))
							{
								statusTypeString = LangObject.getString(this.LangID, "SDE_BASIC_PLUS");
							}
							else
							{
								statusTypeString = LangObject.getString(this.LangID, "SDE_BASIC_STATUS");
							}
						}
						else
						{
							statusTypeString = LangObject.getString(this.LangID, "SDE_BASIC_STATUS");
						}
					}

					display += "<br>";
					display += statusTypeString;
				}
			}
			else
			{
				// Without status, bits 1 and 2 are independent and may both add a line.
				if ( (iSettings & 1) > 0 )
				{
					display += "<br>";
					display += LangObject.getString( this.LangID, "SDE_COLLECT_USAGE_COUNTER" );
				}
				if ( (iSettings & 2) > 0 )
				{
					display += "<br>";
					display += LangObject.getString( this.LangID, "SDE_COLLECT_ALERT_HISTORY" );
				}
			}

			return display;
		}

		// cookieSet
		//
		// function to check if a given cookie value has been set, and sets it if it hasn't
		public void cookieSet ( string svKey, string svValue, bool bReplace )
		{
			if( bReplace )
			{
				HttpCookie cookie = new HttpCookie(svKey, MimeZo.SecurityProvider.SecurityCommon.Escape(svValue));
				if (HttpContext.Current != null && !CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
				{
					cookie.Expires = DateTime.Now.AddDays(30);
				}
				cookie.Secure = HttpContext.Current.Request.IsSecureConnection;
				cookie.HttpOnly = true;
				Response.Cookies.Add(cookie);
			}
			else
			{
				HttpCookie existingCookie = Request.Cookies[svKey];
				string cookieValue = (existingCookie != null) ? existingCookie.Value : null;
				if ((cookieValue == null) || (cookieValue.Length == 0))
				{
					HttpCookie cookie = new HttpCookie(svKey, MimeZo.SecurityProvider.SecurityCommon.Escape(svValue));
					cookie.Secure = HttpContext.Current.Request.IsSecureConnection;
					if (HttpContext.Current != null && !CWWLib.SecurityCommon.GetFromSessionContainer<bool>(HttpContext.Current.Session["HttpCookieSSL"]))
					{
						cookie.Expires = DateTime.Now.AddDays(30);
					}
					cookie.HttpOnly = true;
					Response.Cookies.Add(cookie);
				}
			}
		}


		// checkDiscoveryService
		//
		// check discovery service and if not available, display appropriate warning
		public void checkDiscoveryService( ref IDiscovery objDisc )
		{
			DiscoveryUI.checkDiscoveryService( this.Page, objDisc, LangObject, LangID );
		}

		// logEvent()
		public void logEvent( string eventText )
		{
			// The event source name comes from the "appname" appSetting.
			EventLog log = new EventLog();
			log.Source = ((NameValueCollection)this.Context.GetSection("appSettings"))["appname"];
			log.WriteEntry(eventText);
		}

		public string getPollingRetrievalTypeVolumeAndUsageString( string LangID, enumPollingRetrievalType pollingRetrievalType )
		{
			string pollingRetrievalTypeString = "";
			// Bit 16 takes precedence over bit 8, so a value with both gives the detailed text.
			if ( ((long) pollingRetrievalType & 16L) > 0 )
				pollingRetrievalTypeString = LangObject.getString( LangID, "SDE_DETAILED_USAGE_COUNTERS" );
			else if ( ((long) pollingRetrievalType & 8L) > 0 )
				pollingRetrievalTypeString = LangObject.getString( LangID, "SDE_BASIC_USAGE_COUNTERS" );
			return pollingRetrievalTypeString;
		}
	
		public string getPollingRetrievalTypeHistoryString( string LangID, enumPollingRetrievalType pollingRetrievalType )
		{
			string pollingRetrievalTypeString = "";
			// Both bits 8 and 32 select the combined history text. Either bit alone selects its
			// own text.
			if ( ((long) pollingRetrievalType & 8L) > 0 &&
				((long) pollingRetrievalType & 32L) > 0 )
				pollingRetrievalTypeString = LangObject.getString( LangID, "SDE_USAGE_COUNTER_HISTORY3" );
			else if ( ((long) pollingRetrievalType & 8L) > 0 )
				pollingRetrievalTypeString = LangObject.getString( LangID, "SDE_USAGE_COUNTER_HISTORY" );
			else if ( ((long) pollingRetrievalType & 32L) > 0 )
				pollingRetrievalTypeString = LangObject.getString( LangID, "SDE_ALERT_HISTORY" );
			return pollingRetrievalTypeString;
		}

		public string getSchedulerIntervalEnumString( string LangID, IntervalEnum intervalEnum )
		{
			string schedulerIntervalEnumString = "";
			if (intervalEnum == IntervalEnum.Minute )
				schedulerIntervalEnumString = LangObject.getString( LangID, "SDE_MINUTES2" );
			else if (intervalEnum == IntervalEnum.Hours )
				schedulerIntervalEnumString = LangObject.getString( LangID, "SDE_HOURS" );
			else if (intervalEnum == IntervalEnum.Day )
				schedulerIntervalEnumString = LangObject.getString( LangID, "SDE_DAYS" );
			else if (intervalEnum == IntervalEnum.Weeks )
				schedulerIntervalEnumString = LangObject.getString( LangID, "SDE_WEEKS" );
			else if (intervalEnum == IntervalEnum.Months )
				schedulerIntervalEnumString = LangObject.getString( LangID, "SDE_MONTHS" );
			else if (intervalEnum == IntervalEnum.Never )
				schedulerIntervalEnumString = LangObject.getString( LangID, "SDE_NEVER" );
			else if (intervalEnum == IntervalEnum.once )
				schedulerIntervalEnumString = LangObject.getString( LangID, "SDE_ONCE" );
			return schedulerIntervalEnumString;
		}

		protected string getTrapsProtocolString ( ADDRESSTYPE protocolType )
		{
			return Common.getTrapsProtocolString( protocolType, LangObject, LangID );
		}

		protected string getTrapsTypeString ( int trapType, ManufacturerType trapDevType )
		{
			return Common.getTrapsTypeString( trapType, trapDevType, LangObject, LangID );
		}

		public void Apply()
		{
			this.applyRecursive( this.Page );
		}

		/// <summary>
		/// An unmapped discovery type returns "", so callers must check before redirecting.
		/// </summary>
		public static string GetPageForDiscoveryType( E_DiscoveryType discType )
		{
			string p_DiscoveryPageName = "~/Administration/Discovery/MethodSettings/";
			switch ( discType )
			{
				case E_DiscoveryType.SNMPv3IPSWeep5:
					p_DiscoveryPageName += "SNMPv3IPSweepConfig.aspx";
					break;
				case E_DiscoveryType.BroadCast3:
					p_DiscoveryPageName += "broadcastConfig.aspx";
					break;
				case E_DiscoveryType.IPSweep4:
					p_DiscoveryPageName += "sweepConfig.aspx";
					break;
				case E_DiscoveryType.IPXServerScan9:
					p_DiscoveryPageName += "ipxServerConfig.aspx";
					break;
				case E_DiscoveryType.IPXAddressScan10:
					p_DiscoveryPageName += "ipxAddressConfig.aspx";
					break;
				case E_DiscoveryType.NetworkScan11:
					p_DiscoveryPageName += "networkScanConfig.aspx";
					break;
				case E_DiscoveryType.ARPScan14:
					p_DiscoveryPageName += "arpConfig.aspx";
					break;
				case E_DiscoveryType.SubnetScan17:
					p_DiscoveryPageName += "subnetScanConfig.aspx";
					break;
				case E_DiscoveryType.Rediscover19:
					p_DiscoveryPageName += "rediscConfig.aspx";
					break;
				case E_DiscoveryType.IPDomainScan21:
					p_DiscoveryPageName += "IPDomainScanConfig.aspx";
					break;
				case E_DiscoveryType.IPEasy23:
					p_DiscoveryPageName += "ipEasyConfig.aspx";
					break;
				default:
					p_DiscoveryPageName = "";
					break;
			}
			return p_DiscoveryPageName;
		}

		/* Validation support */
		public void SetFocusJS( Control control )
		{
			// Focus is skipped when the control or any ancestor is disabled or hidden.
			string script =
				"\n\n" +
				"<script language='javascript'>" + "\n" +
				"	function setfocus()" + "\n" +
				"	{" + "\n" +
				"		var ctrlFocus = document.forms[0]." + control.ClientID + ";" + "\n" +
				"		if (ctrlFocus == null)" + "\n" +
				"			return;" + "\n\n" +
				"		var ctrlParent = ctrlFocus;" + "\n" +
				"		var bCanFocus = true;" + "\n\n" +
				"		while (ctrlParent != null)" + "\n" +
				"		{" + "\n" +
				"			if (ctrlParent.disabled == true ||" + "\n" +
				"				(ctrlParent.style != null && (ctrlParent.style.visibility == 'hidden' || ctrlParent.style.display == 'none')))" + "\n" +
				"			{" + "\n" +
				"				bCanFocus = false;" + "\n" +
				"				break;" + "\n" +
				"			}" + "\n\n" +
				"			ctrlParent = ctrlParent.parentElement;" + "\n" +
				"		}" + "\n\n" +
				"		if (bCanFocus == true)" + "\n" +
				"			ctrlFocus.focus();" + "\n" +
				"	}" + "\n\n" +
				"	AddFunctionToDocumentOnLoad(setfocus);" + "\n" +
				"</script>" + "\n\n";

			// The script is registered under the key "OperationNotification" per page type. A
			// second registration with the same type and key is ignored.
			this.Page.ClientScript.RegisterStartupScript(this.GetType(), "OperationNotification", script);
		}

		public void DisableSmartNav()
		{
			Control layoutControl = SearchForPageLayout( Page );
			if ( layoutControl != null && layoutControl is PageLayout )
				(( PageLayout) layoutControl).SmartNav = false;
		}

		public bool IsValidated
		{
			get { return _bIsValidated; }
			set { _bIsValidated = value; }
		}

		/// <summary>
		/// Page validation runs once per request. Setting IsValidated to false allows another run.
		/// </summary>
		public override void Validate()
		{
			// Only validate once
			if (!IsValidated)
			{
				base.Validate();
				_bIsValidated = true;
			}
		}
		
		protected void LoadMasterPage(string url)
		{
			// Load the specified URL in the master view
			string script =
				"<script language=\"javascript\"> \r\n" +
				"					if( top.loadMaster ) top.loadMaster('{0}');\r\n" +
				"				</script>";

			// Replace is used instead of string.Format. This keeps the same pattern working for
			// scripts that contain braces.
			script = script.Replace( "{0}", Server.UrlEncode(url) );

			this.Page.ClientScript.RegisterStartupScript(this.GetType(), "loadMaster", script);
		}

		protected object SessionGetObject( string strKey )
		{
			// A missing session value causes a redirect only for the Pro product. Otherwise null
			// is returned.
			if ( Session[strKey] == null && m_gs.CWWPro )
			{
				Response.Redirect(Page.ResolveUrl("~/" + "SessionTimeout.aspx"));
				return string.Empty;
			}
			return Session[strKey];
		}

		public void SaveToSession( string key , object value)
		{
			Session[key] = CWWLib.SecurityCommon.SaveToSessionContainer(value);
		}
		/// <summary>
		/// Gets value stored in session with specified key
		/// </summary>
		/// <typeparam name="T">Type of value stored in session container</typeparam>
		/// <param name="key">Key from Session</param>
		/// <param name="showSessionTimeOutPage">if true, will redirect to SessionTimeout page</param>
		/// <returns>Typed object from session supplied by key</returns>
		public T GetFromSession<T>(string key, bool showSessionTimeOutPage = false)
		{
			// Value types are never null, so the timeout redirect can fire only for reference or
			// nullable T.
			T valueFromSession = CWWLib.SecurityCommon.GetFromSessionContainer<T>(Session[key]);

			if (showSessionTimeOutPage && valueFromSession == null && m_gs.CWWPro)
			{
				Response.Redirect(Page.ResolveUrl("~/" + "SessionTimeout.aspx"));
			}
			return valueFromSession;
		}

		/// <summary>
		/// Determines if there is a value in Session associated with the supplied key
		/// </summary>
		/// <param name="key">key from for session</param>
		/// <returns>true if exists in session</returns>
		public bool ExistsInSession(string key)
		{
			return !CWWLib.SecurityCommon.IsSessionContainerNull(Session[key]);
		}

		/// <summary>
		/// Only CurrentCulture is set, so formatting follows the language but UI culture does not.
		/// "pt" maps to pt-BR, and any unknown language maps to en-US.
		/// </summary>
		private void setCulture( string language, string subLanguage )
		{
			CultureInfo culture = null;

			if ( subLanguage != null && subLanguage.Length > 0  )
			{
				try
				{
					culture = new CultureInfo( language + "-" + subLanguage );
				}
				catch( ArgumentNullException ae )
				{
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo( ae.Message ); // note error and continue 
				}
				catch( CultureNotFoundException ce )
				{
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo( ce.Message ); // note error and continue 
				}
			}
			
			if( culture == null )
			{
				switch( language )
				{
					case "de":
						culture = new CultureInfo( "de-DE" );
						break;
					case "es":
						culture = new CultureInfo( "es-ES" );
						break;
					case "fr":
						culture = new CultureInfo( "fr-FR" );
						break;
					case "it":
						culture = new CultureInfo( "it-IT" );
						break;
					case "pt":
						culture = new CultureInfo( "pt-BR" );
						break;
					case "ja":
						culture = new CultureInfo( "ja-JP" );
						break;
					default:
						culture = new CultureInfo( "en-US" );
						break;
				}
			}

			Thread.CurrentThread.CurrentCulture = culture;
		}

		/// <summary>
		/// The GUID is tried first as a printer GUID, then as an association ID. Negative results
		/// count as "not found" and give 0.
		/// </summary>
		private int getPrinterIDFromGUID( string guid )
		{
			int returnID = 0;
			Guid printerGUID;
			DeviceDB devicedb = new DeviceDB( GS.Dsn );
			if ( Guid.TryParse( guid, out printerGUID ) )
			{
				returnID = devicedb.getPrinterIDByGUID( printerGUID );
				if (returnID < 0)
				{
					returnID = 0;
				}
			}

			if (returnID == 0)
			{
				returnID = devicedb.GetPrinterIDByAssociationID(guid);
				if (returnID < 0)
				{
					returnID = 0;
				}
			}

			return returnID;
		}

		/// <summary>
		/// Children are handled before their parent's siblings, so nested controls apply first
		/// (depth-first, post-order).
		/// </summary>
		private void applyRecursive( Control containerControl )
		{
			foreach( Control child in containerControl.Controls )
			{
				applyRecursive( child );

				if ( child is CWWBaseControl )
					(( CWWBaseControl) child).OnApply();
			}
		}

		/// <summary>
		/// ExplicitCapture keeps only the named groups in the Split result. One match therefore
		/// gives five parts: the text before, the function head, "theform = document.", the form
		/// id, and the text after.
		/// </summary>
		private string AdjustFormPostback(string pageContent)
		{
			// Locate the form action group
			string pattern = @"(?<posbackfunction>(function " + GetPageFormPostbackFunctionName() + @"[^{]*{[^{]*{[^{]*{\s*))" + @"(?<formassign>(theform = " + @"document." + @"))" + @"(?<formid>([^;\[]*))";
			
			string[] parts = Regex.Split(pageContent, pattern, RegexOptions.ExplicitCapture | RegexOptions.Multiline | RegexOptions.IgnoreCase);

			// Create the new page content including the expression : document.forms[&lt;FormID&gt;]'
			if (parts.Length == 5 && parts[3].IndexOf(':') > -1) //we have one of the sub form i.e. 'PageForm:PageMaster'
				pageContent = parts[0] + parts[1] + parts[2] + "forms[\"" + parts[3] + "\"]" + parts[4];

			return pageContent;
		}

		private string GetPageFormPostbackFunctionName()
		{
			// The reference looks like "__doPostBack('...','')", and the name is the text before
			// '('.
			string script = this.Page.ClientScript.GetPostBackEventReference(this, string.Empty);
			if (script != null)
			{
				int index = script.IndexOf('(');
				return script.Substring(0, index);
			}
			else
				return "";
		}

		/// <summary>
		/// Expands only the first invalid, enabled box found on each branch. The search does not
		/// descend into a box's own children.
		/// </summary>
		private void SearchForInvalidBoundBox( Control control )
		{
			if ( control is BoundBox )
			{
				BoundBox boundbox = (( BoundBox) control);
				if ( boundbox.Type != CollapseType.Disabled &&
					 !isboxValid( control ) )
				{
					boundbox.Type = CollapseType.Expanded;
					return;
				}
			}
			else
				foreach ( Control child in control.Controls )
					SearchForInvalidBoundBox( child );
		}

		/// <summary>
		/// Validators are leaves. Any control is valid only when every validator beneath it is
		/// valid.
		/// </summary>
		private bool isboxValid( Control control )
		{
			bool valid = true;
			if ( control is BaseValidator )
				return (( BaseValidator ) control).IsValid;

			foreach ( Control child in control.Controls )
			{
				if ( !isboxValid( child ) )
					return false;
			}
			return valid;
		}

		private Control SearchForPageLayout( Control control )
		{
			if ( control is PageLayout )
				return control;
			else
				foreach ( Control child in control.Controls )
				{
					Control result = SearchForPageLayout( child );
					if ( result != null )
						return result;
				}
			return null;
		}

		private void RegisterCheckForFrames()
		{
			// If we've loaded the page directly, redirect to the default Web page,
			// with the frame layout.  Pass the name of this page as a Query String
			// parameter so the default page can load it in the frame layout.
			string script =
				"<script language=\"javascript\"> \r\n" +
				"					\r\n" +
				"					function registerCheckForFrames() \r\n" +
				"					{\r\n" +
				"						if( !parent.document.all[\"frameMain\"] )	\r\n" +
				"						{\r\n" +
				"							window.location.href = 'default.aspx?p={0}';\r\n" +
				"						}\r\n" +
				"					}\r\n" +
				"					\r\n" +
				"					function reloadMaster()\r\n" +
				"					{\r\n" +
				"						parent.window.navigate('default.aspx?p={0}');\r\n" +
				"					}\r\n" +
				"\r\n" +
				"					if( registerCheckForFrames ) AddFunctionToDocumentOnLoad(registerCheckForFrames);\r\n" +
				"				</script>";

			// The placeholder is replaced with Replace because the script's braces would break
			// string.Format.
			script = script.Replace( "{0}", Server.UrlEncode(Request.Url.PathAndQuery) );
			script = script.Replace("default.aspx", Page.ResolveUrl("~/default.aspx"));

			this.Page.ClientScript.RegisterStartupScript(this.GetType(), "checkForFrames", script);
		}

		private void registerHeadScript()
		{
			string script =
				"<script language=\"javascript\"> \r\n" +
				"					\r\n" +
				"					function configureHead()\r\n" +
				"					{\r\n" +
				"						showHideXAM();\r\n" +
				"						configureSiteAndCompany();\r\n" +
				"					}\r\n" +
				"\r\n" +
				"					function showHideXAM() \r\n" +
				"					{\r\n" +
				"						if( top.showHideXAMLink )\r\n" +
				"							top.showHideXAMLink({0});\r\n" +
				"					}\r\n" +
				"					\r\n" +
				"					function configureSiteAndCompany()\r\n" +
				"					{\r\n" +
				"						if( top.setSiteAndCompany )\r\n" +
				"							top.setSiteAndCompany( '" + Common.GetFormattedSiteName( GS ) + "', '" + Common.GetFormattedCompanyName(GS) + "' );\r\n" +
				"					}\r\n" +
				"\r\n" +
				"					KAddEventListener('load', configureHead);\r\n" +
				"				</script>";

			// Show the XAM Connection link only if we are allowed to do so, and then only if the license is valid
			bool showXAMLink = GS.gs_assetMgrPushEnabled && GS.gs_assetMgrWebService && IsXSMRegistrationValid();

			//When viewing manage queue do not show the XAM Connection link
			if (Path.GetFileNameWithoutExtension(Request.PhysicalPath).ToLower().Equals("managequeuent"))
			{
				showXAMLink = false;
			}

			// The bool becomes a lowercase JavaScript literal, "true" or "false".
			script = script.Replace( "{0}", showXAMLink.ToString().ToLower() );

			this.Page.ClientScript.RegisterStartupScript(this.GetType(), "configureHead", script);
		}

		/// <summary>
		/// Only the listed registration errors count as invalid. Every other value, including
		/// unknown ones, counts as valid.
		/// </summary>
		private bool IsXSMRegistrationValid()
		{
			bool valid = true;
			switch( (AMPushError) GS.gs_xcgRegistrationError )
			{
				case AMPushError.expired:
				case AMPushError.AMCTableTampered:
				case AMPushError.GMIExpired:
				case AMPushError.GMITampered:
				case AMPushError.InvalidGMIData:
				case AMPushError.InvalidXMData:
				case AMPushError.XMExpired:
				case AMPushError.XMTampered:
					// If we get any of these errors, the local registration table is expired or corrupt or some such,
					// and needs to be synchronized with the XSM agent
					valid = false;
					break;
			}
			return valid;
		}

		public static int DISC_APP_ID = 1;
	}
}
