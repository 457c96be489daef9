namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Database column names of the device properties a group filter or table column shows
	/// (TableControlUtils compares the filter catalogue's "column" with them). Columns taken from
	/// the catalogue and the data classes; the ones marked (named) appear nowhere in the tree and
	/// are named after their table's prefix.
	/// </summary>
	public class CUE_PROP
	{
		public const string AmrlogCategory = "atl_category";
		public const string AmrlogSeverity = "atl_severity";
		public const string ColorMode = "j_colorMode";
		public const string Dev802Dot1xConfigured = "p_802Dot1xConfigured";
		public const string DevAndroidDeviceConnected = "p2_IsAndroidDeviceConnected";
		public const string DevCapAccountingCapable = "q_accounting";
		public const string DevCapAdvancedFinishingInstalled = "p_advFinisherInstalled";
		public const string DevCapChassisType = "c_DevChassisType";
		public const string DevCapCpuLoadPercent = "c_CPULoadPercent";
		public const string DevCapCpuProcessors = "c_CPUProcessors";
		public const string DevCapCpuSpeedMhz = "c_CPUSpeedMHz";
		public const string DevCapDiscoveryProtocol = "p2_discoveryProtocol";
		public const string DevCapFaxCapable = "p_faxCapable";
		public const string DevCapFaxInstalled = "p_faxInstalled";
		public const string DevCapHardDisk = "p_fixedDiskPresent";
		public const string DevCapHttpsConfigured = "p_HttpsConfigured";
		public const string DevCapIpChangeSupport = "p_ipAddressChanged";
		public const string DevCapIpSourceId = "p2_IPAddressSource";
		public const string DevCapLast802Dot1xCertificateOperationId = "p_Last802Dot1xCertificateOperation";
		public const string DevCapLastCertificateOperationId = "p_LastCertificateOperation";
		public const string DevCapMachineColorCapabilities = "p_colorCapable";
		public const string DevCapMachineDestinationEmail = "p_scanEmailCapable";
		public const string DevCapMachineDestinationIFax = "p_scanIFaxCapable";
		public const string DevCapMachineDestinationLanFax = "p_scanLanFaxCapable";
		public const string DevCapMachineDuplexCapable = "p_duplexCapable";
		public const string DevCapMachineScanCapabilities = "p_scanInstalled";
		public const string DevCapPhyMemTotalMb = "c_PhysMemTotalMB";
		public const string DevCapPublishingSupport = "q_published";
		public const string DevCapSerialNumber = "p_serialNumber";
		public const string DevCapSharedSupport = "q_shared";
		public const string DevCapSoMarkMarkingTech = "p_prtMarkerMarkTech";
		public const string DevCapSolutionsDuplexPct = "p_duplexPct";
		public const string DevCapSolutionsUtilizationRate = "p_utilizationRate";
		public const string DevCapTrapSupport = "p_trapsInstalled";
		public const string DevCapWebServer = "p_webEnabled";
		public const string DevCapXdccXrxAccountingAgent = "c_XrxAcctAgent";
		public const string DevCardReaderAttached = "p_cardReaderAttached";
		public const string DevDataTags_SystemType = "dt_systemType";
		public const string DevDisplayLowTonerWarningMessages = "p2_displayLowTonerWarningsMsg";
		public const string DevInfoCustomerAssetNumber = "p_customerAssetNumber";
		public const string DevInfoDeviceType = "p_type";
		public const string DevInfoFaxDescr = "p_faxDescr";
		public const string DevInfoIcon = "p_icon";
		public const string DevInfoIpGateway = "p_ipGateway";
		public const string DevInfoObrefenAssetNumber = "p_obrefenAssetNumber";
		public const string DevInfoOsType = "c_OSType";
		public const string DevInfoScannerDescr = "p_scannerDescr";
		public const string DevMibCountryCodeLangCountry_Console = "p_prtConsoleLang,p_prtConsoleCountry";
		public const string DevMibCountryCodeLangCountry_Mib = "p_prtMibLang,p_prtMibCountry";
		public const string DevMibCountryCode_Console = "p_prtConsoleCountry";
		public const string DevMibCountryCode_Mib = "p_prtMibCountry";
		public const string DevProvManaged = "p_managed";
		public const string DevSoftwareDiscoveryMethodPK = "p_discoveryMethod";
		public const string DevSoftwareDiscoveryType = "p_discoveryType";
		public const string DevStatusCombinedStatus = "c_CombinedStatusCode";
		public const string DevStatusMachineStatus = "p_type,p_statusID";
		public const string Finishing = "p_finishingCap";
		public const string PollingServiceAddressRegistrationStatus = "ps_RegistrationStatus";
		public const string PollingServiceAgentPropertiesModified = "c_agentPropertiesModified";
		public const string PollingServiceAuthentication = "pss_authentication";
		public const string PollingServiceHttpStatus = "pss_httpStatus";
		public const string PollingServiceHttpsStatus = "pss_httpsStatus";
		public const string PollingServiceImageOverwriteFull = "pss_imageOverwriteFull";
		public const string PollingServiceImageOverwriteImmediate = "pss_imageOverwriteImmediate";
		public const string PollingServiceImageOverwriteStandard = "pss_imageOverwriteStandard";
		public const string PollingServiceInGroup = "ps_InGroup";
		public const string PollingServicePop3Enabled = "pss_pop3Enabled";
		public const string PollingServicePop3Host = "pss_pop3HostnameOrIpAddress";
		public const string PrinterCloneTaskStatus = "pct_status";
		public const string QueuePortType = "q_portType";
		public const string AllowSpecifiedCustomerGroups = "pcr_allowSpecifiedCustomerGroups";	// (named)
		public const string AllowSpecifiedDocumentTypes = "pcr_allowSpecifiedDocumentTypes";	// (named)
		public const string AllowSpecifiedSubmissionTimes = "pcr_allowSpecifiedSubmissionTimes";	// (named)
		public const string BehaviorType = "pcr_behaviorType";	// (named)
		public const string BniId = "p2_bniId";	// (named)
		public const string ChargeBackEnabledFilter = "cb_enabledFilter";	// (named)
		public const string Chargeback_IsEnabled = "cb_isEnabled";	// (named)
		public const string Chargeback_IsRestrictedUser = "cb_isRestrictedUser";	// (named)
		public const string ClientNotification = "pcr_clientNotification";	// (named)
		public const string DevCapPsCapable = "p_psCapable";	// (named)
		public const string DevCapSupportedMib = "p_supportedMib";	// (named)
		public const string DevStatusMachineStatusFax = "p_faxStatus";	// (named)
		public const string DevStatusMachineStatusScanner = "p_scanStatus";	// (named)
		public const string HasSecurityEvent = "p2_hasSecurityEvent";	// (named)
		public const string HoldStatus = "pcr_holdStatus";	// (named)
		public const string IsMobileEnabled = "u_isMobileEnabled";	// (named)
		public const string IsMobilePrintOn = "u_isMobilePrintOn";	// (named)
		public const string MessageBehavior = "pcr_messageBehavior";	// (named)
		public const string OneSided = "pcr_oneSided";	// (named)
		public const string OneSidedSelected = "pcr_oneSidedSelected";	// (named)
		public const string PUT_Status = "put_status";	// (named)
		public const string PUV_Exact = "puv_exact";	// (named)
		public const string PrintControlRuleEnabled = "pcr_enabled";	// (named)
		public const string Quota_IsDefaultUser = "qu_isDefaultUser";	// (named)
		public const string UpgradeAndroidTaskStatus = "uat_status";	// (named)
	}
}
