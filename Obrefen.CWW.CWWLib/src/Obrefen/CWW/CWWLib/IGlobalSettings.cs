using Microsoft.Win32;
using System;
using System.Net.Http;
using System.ServiceModel;
using System.Data.SqlClient;
using Obrefen.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Timers;
using System.Runtime.Remoting;
using System.Xml.XPath;
using System.Management;
using System.Web;
using Newtonsoft.Json;
using System.Runtime.Caching;
using System.Security;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Clients bind to this contract by its Namespace and Name, so changing either breaks every
	/// deployed client and proxy, whatever the interface is called in code.
	/// </summary>
	[ServiceContractAttribute(Namespace = "http://www.vendor.example", Name = "GlobalSettings")]
	public interface IGlobalSettings
	{
		/// <summary>
		/// An [OperationContract] on an accessor exposes it as a separate operation named after the
		/// accessor, get_X or set_X. Renaming a property renames both operations on the wire.
		/// </summary>
		bool SearchFromAddprinterWizard
		{
			// Each accessor needs its own [OperationContract]. A property whose setter lacks one
			// can still be assigned in process, but remote clients only get the getter.
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool SearchOnlyV1V2
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_AuditLogRootDirectory
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_AuditLogDaysToKeep
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_StripDomainComponent
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_DraDebugDaysToKeep
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_SecurityEventDaysToKeep
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		/// <summary>
		/// Getter-only members are read-only to remote clients. Their values can only be changed by
		/// code in the implementing process.
		/// </summary>
		bool ADR
		{
			[OperationContract]
			get;
		}

		int AMRChunkSize
		{
			[OperationContract]
			get;
		}

		/// <summary>
		/// This returns a service-specific object type, so the client must be able to deserialize
		/// AsyncWorkerObject for this call to work.
		/// </summary>
		AsyncWorkerObject asyncWorkerObject
		{
			[OperationContract]
			get;
		}

		bool CleanSN
		{
			[OperationContract]
			get;
		}

		bool CWWPro
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		/// <summary>
		/// This is a complex type sent over the wire. Adding or removing members of
		/// DeviceSupportUpdatesSettings changes the payload every client sees.
		/// </summary>
		DeviceSupportUpdatesSettings DeviceSupportUpdatesSettings
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool DirectoryDisableDiscovery
		{
			[OperationContract]
			get;
		}

		string DiscoDsn
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int DiscoverPort
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string Dsn
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_accountName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_ActiveDirectoryCustomerImport_ChunkSize
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_ActiveDirectoryCustomerImport_SearchPageSize
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_adminComment
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_adminEmail
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_adminLocation
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_adminName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_adminPhone
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_adminURL
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_agentCopyCountRule
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_agentEmailRecipients
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_agentPageCountRule
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_alertThresholdThreadTimeoutAD
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_alertThresholdThreadTimeoutGroup
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_alertThresholdThreadTimeoutServer
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_alertThresholdThreadTimeoutXHDUpdate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_amRegistrationStatus
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_amRejectionDetail
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_amrPollRetries
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_amrTimeout
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_ApplicationDirectory
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_assetMgrAddress
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_assetMgrCity
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		/// <summary>
		/// Guid properties travel as Guid values. Guid.Empty is a valid value and is not the same
		/// as a missing value.
		/// </summary>
		Guid gs_assetMgrCompanyGUID
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_assetMgrCompanyName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_assetMgrCompanyWebsite
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_MdtDefaultEndPoint
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_assetMgrComputersExported
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_assetMgrComputersToExport
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_assetMgrContactName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_assetMgrCountry
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		/// <summary>
		/// DateTime values are serialized with their Kind, so a local time and a UTC time that show
		/// the same clock reading can arrive as different instants.
		/// </summary>
		DateTime gs_assetMgrCurrentDateUnmanged
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_assetMgrDeleteNonNet
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_assetMgrEmailAddress
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_assetMgrEndDate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_assetMgrEndDateUnmanged
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_assetMgrEventExportEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_assetMgrEventExportLastDate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_assetMgrEventExportLastStatus
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_assetMgrExportAlertAndStatusManaged
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_assetMgrExportAlertAndStatusUnmanaged
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_assetMgrRetryInterval
		{
			[OperationContract]
			get;
		}

		bool gs_assetMgrExportComputers
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_assetMgrExporting
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_assetMgrExportJobTracking
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_assetMgrExportPowerUsage
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_assetMgrFax
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_assetMgrJobColumns
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_assetMgrJobColumns2
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_assetMgrJobsExported
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_assetMgrJobsToExport
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_assetMgrNotFoundSerials
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_assetMgrPhone
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_assetMgrPrintersExported
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_assetMgrPrintersToExport
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_assetMgrPushEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_assetMgrReceivingCommands
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_assetMgrRegisterServicesNeeded
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_assetMgrRemoteCmdEmailCheck
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_assetMgrRemoteCmdEnableInstantaneous
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_assetMgrRemoteCmdLastCheckDate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_assetMgrRemoteCmdLastCmdDate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_assetMgrRemoteCmdLastStatus
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_assetMgrReportingStatus
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_assetMgrStartDate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_assetMgrStartDateCurrent
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_assetMgrStartDateUnmanged
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_assetMgrState
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_assetMgrStatus
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_assetMgrStatusRptLastReceived
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_assetMgrStatusRptLastSent
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_assetMgrStatusRptLastStatus
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_assetMgrStatusUnmanged
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_assetMgrURL
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_defaultOfferring
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_assetMgrWebService
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_assetMgrZipCode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_attachmentOption
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_attachmentSize
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_autoDLEndDate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_autoDLStartDate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_autoDLStatus
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_automaticMeteringMode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_automaticRegistration
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_autoStartUI
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_AutoUpdateAccount
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_AutoUpdateServerUrl
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_BillingSvrLastComm
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_BillingSvrLastCommAttempt
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_BillingSvrLastCommAttemptStatus
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_BillingSvrRegStatus
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_ChargeBackCode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_ChargebackCodeCacheInterval
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_ChargeBackLabel
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_clearAllPrinters
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_clearInterval
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_clearIntervalNum
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_clearSelection
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_clearSpecifiedPrinters
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_CompanyLogo
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_companyName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_configSetDeviceLimit
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_CurrencySymbol
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_CustomerAccount
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_CustomerImportToXsm_IncludeDisabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_CustomerViewDisplayTroubleshootPrinters
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_CustomerViewDisplayUnmanaged
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_CustomerViewDisplayUpgradePrinters
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_customMeteringAssemblyEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_customMeteringAssemblyName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_deviceBasedAccountingEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_DevicePropertyHistoryMaxChanges
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_DiscoverObrefenOnly
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_DiscoveryCancellationMode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_discoveryVersion
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_displayDeviceCacheMinutes
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_DocumentTypeCacheDefaultReadsRefresh
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_EIPApplicationHost
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_EIPEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_EIPPort
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_EIPRunProxy
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_EmailAlertLangID
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_emailAlertsEnabled
		{
			[OperationContract]
			get;
		}

		/// <summary>
		/// This is a long rather than an int, so a client that narrows it to 32 bits can lose the
		/// upper bits. The same applies to gs_okMask and gs_warningMask.
		/// </summary>
		long gs_errorMask
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_ExportPrinters
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_featuresEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_FirmwareUpgradeHttpTimeout
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_ForceExportSiteSettings
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_ForceStatusPoll
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_freshInstall
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_helpDeskAdministratorName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		Guid gs_helpDeskCompanyGUID
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_helpDeskCompanyID
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_helpDeskCompanyName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_helpDeskCustomerID
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_helpDeskCustomerName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_helpDeskEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_helpDeskLastCommDate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_helpDeskLastCommStatus
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_helpDeskLastErrorDate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_helpDeskLastErrorDetails
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_helpDeskLastErrorStatus
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_helpDeskRegistrationStatus
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_helpDeskSiteName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_helpDeskURL
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_helpURL
		{
			[OperationContract]
			get;
		}

		int gs_historyClear
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_historyClearBefore
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_historyRetain
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_historyRetainInterval
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_historyRetainIntervalType
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_historySettings
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_i_acceptsRegistrationInput
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_acronym
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_i_allowExtendedPrinterSync
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_i_allowRegistrationUrlChange
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_appIcon
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_i_checkOutOfScopeBeforeExport
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_customDataSend
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_i_enforceMaxPrinters
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_i_enforceXsmRegistrationTypeCheck
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_i_hasCorporationSecurityMode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_i_hasEIPIntegration
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_i_hasManufacturerApplicability
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_i_hasPartnerInfo
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_i_hasStandaloneMode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_i_hasXPAIntegration
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_horizontalBanner
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_logoLarge
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_logoSmall
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_logoWizardFooter
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_i_maxPrinterToProcess
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_name
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_i_poweredByObrefen
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_productCode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_roadMapStrings
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_shellFooterImage
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_supportedLanguages
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_i_supportsSuppliesActivation
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_supportTextLabel
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_supportURL
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_systemTrayIcon
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_upgradeCode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_i_userFedAccountKey
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_i_usesAccountDetails
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_i_usesChargebackCode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_i_usesDynamicChargebackCode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_versionNumber
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_verticalBanner
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_wizardWelcomeBanner
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_wizPages
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_i_XPAName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_ImportCheckEipEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_ImportJobsCharacterSetUnicode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_ImportOneDeviceDBASetupEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_ImportRunConfigSetOnNewDevicesEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_infrastructureAnalysisDataSource
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_infrastructureAnalysisMinimumAffinity
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_infrastructureAnalysisTimeframeAmount
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_infrastructureAnalysisTimeframeUnit
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_infrastructureDiscoveryDiscovered
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_infrastructureDiscoveryEndDate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_infrastructureDiscoveryStartDate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_infrastructureDiscoveryStatus
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_installType
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_IPDomainScanRetrievalProperties
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_JBAEmailAlertRecipients
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_JBAEmailAlertsEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_JobAccountingAutoImportEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_jobAccountingOptionalProperties
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_JobAccountingSources
		{
			[OperationContract]
			get;
		}

		string gs_JobImportDirectory
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_jobRowsMax
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_LastKnownBrowserLanguane
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_lKey
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_localServerDNSName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_localServerIPAddress
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_localServerIPMask
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_localServerIPXAddress
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_localServerIPXEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_localServerMACAddress
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_localServerName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_locSyncDest
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_locSyncEndDate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_locSyncIncludeChargebackPrices
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_locSyncLang
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_locSyncLastDest
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_locSyncLastSource
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_locSyncLoctnOnly
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_locSyncSource
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_locSyncStartDate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_locSyncStatus
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_locSyncXANOnly
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_maxGroupLevels
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_maxPrinters
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_maxSize
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_meterAlertAMRDevicesDeletedEmail
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_meterAlertEmailAddresses
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_meterAlertReadFailedDays
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_meterAlertReadFailedEmail
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_meterAlertReportFailedDays
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_meterAlertReportFailedEmail
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_meterInfoEmailAddresses
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_meterInfoReadsSentEmail
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_meterInfoRegistrationResponseEmail
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_NARSStatusPollMinutes
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_NARSXAMPushHours
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		long gs_okMask
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_operationEndTime
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_operationEndTimeFriday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_operationEndTimeMonday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_operationEndTimeSaturday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_operationEndTimeSunday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_operationEndTimeThursday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_operationEndTimeTuesday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_operationEndTimeWednesday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_operationLimitFriday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_operationLimitMonday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_operationLimitSaturday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_operationLimitSunday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_operationLimitThursday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_operationLimitTuesday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_operationLimitType
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_operationLimitWednesday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_operationsCenter
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_operationStartTime
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_operationStartTimeFriday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_operationStartTimeMonday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_operationStartTimeSaturday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_operationStartTimeSunday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_operationStartTimeThursday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_operationStartTimeTuesday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_operationStartTimeWednesday
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_PolicyCacheAutoThreshold
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_PolicyCacheInterval
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_PolicyCacheLastRefreshed
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_PolicyCacheMode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_PolicyCacheNeedRefresh
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_pollingSettings
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_metersInterval
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_metersIntervalType
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_suppliesInterval
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_suppliesIntervalType
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_printerAlertsInterval
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_printerAlertsIntervalType
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_pop3EmailAddress
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_pop3Enable
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_pop3LastStatus
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_pop3LastStatusDate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_pop3Password
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		/// <summary>
		/// The port is a string here, while gs_smtpPort and gs_proxyPortHttp are ints. Callers must
		/// parse it, and a non-numeric value can arrive.
		/// </summary>
		string gs_pop3Port
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_pop3Server
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_pop3Username
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		/// <summary>
		/// This is an enum type in the contract. Values the client's copy of PopupAction does not
		/// define can fail to deserialize.
		/// </summary>
		PopupAction gs_PopupAction
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_PopupDisplayLength
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_ppPinActivationDelaysec
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_ppTimer
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_PrintControlQuotaMode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_AgentInfoDataMode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_PrintControlsDataMode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_productCode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_productName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_ProductType
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_proxyAuthModes
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_proxyBypass
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_proxyDomain
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		/// <summary>
		/// This is a nested enum type, so both sides need the same Proxy.ProxyMode members.
		/// </summary>
		Proxy.ProxyMode gs_proxyMode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_proxyPassword
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_proxyPortHttp
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_proxyPortHttps
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_proxySameServers
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_proxyServerBypassForLocalAddresses
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_proxyServerHttp
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_proxyServerHttps
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_proxyUserName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_quickConfigMode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_registeredMacAddress
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_RemoteCommandsEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_RemoteWebRequestPollSeconds
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_RemoteWebRequestSessionTimeOut
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_remotingServerName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_reportMaxRows
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_reportsKeptForWeeks
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_ResellerName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_scopeFree
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_serverPort
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_serverUrlScheme
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_sessionTimeOut
		{
			[OperationContract]
			get;
		}

		bool gs_systemUseNotifcation
		{
			[OperationContract]
			get;
		}

		bool gs_EventViewerAuditLogging
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_showGettingStarted
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_ShowPopups
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_ShowPopupsNoFade
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_siteAccountName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_siteAddress
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_siteCity
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_siteCountry
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		Guid gs_siteGUID
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_siteName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_sitePhone
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_siteState
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_siteZip
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_SMarteSolutionsAutoCopyToSesGroup
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_SMarteSolutionsHealthStatusEnable
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_SMarteSolutionsRMRDDataPushEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_SMarteSolutionsSoftwareVersion
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_SMarteSolutionsStealRegistrationEnable
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_smtpFromAddress
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_smtpMsgEncoding
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_smtpPassword
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_smtpPort
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_smtpServer
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_smtpUsername
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_statusHistoryDaysToKeep
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_statusOrder
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_StatusPollMultiThreaded_Enabled
		{
			[OperationContract]
			get;
		}

		string gs_StatusPollMultiThreaded_GroupIdCsv
		{
			[OperationContract]
			get;
		}

		int gs_StatusPollMultiThreaded_MinNumberOPrinters
		{
			[OperationContract]
			get;
		}

		int gs_StatusPollMultiThreaded_NumberOfThreads
		{
			[OperationContract]
			get;
		}

		bool gs_StatusPollMultiThreaded_PerformanceSqlQueries
		{
			[OperationContract]
			get;
		}

		int gs_DetailedStatusPollNumberOPrintersPerCollection
		{
			[OperationContract]
			get;
		}

		int gs_StatusPollSliderIndex
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_suiteVersion
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_SynchCustomersAndChargebackCodes_ChunkSize
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_SynchCustomersAndChargebackCodesWithXSM
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_SyncLastStartDate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_SyncLastStatus
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_SyncLastSuccessfulDate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_tableRefresh
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_tableRefreshMinutes
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_trackAllQueues
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_trafficSwitches
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_trapSelectedManf
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_trapSelection
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_UnManagedAssetMgrExporting
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_UnManagedAssetMgrExportingJobs
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_UnManagedAssetMgrExportingPowerUsage
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_UnManagedAssetMgrJobsAttempted
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_UnManagedAssetMgrJobsExported
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_UnManagedAssetMgrPrintersAttempted
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_UnManagedAssetMgrPrintersExported
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_updateServer
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_useAUGuidforRegistration
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_useDefaultIconMapping
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_useDirectPrinter
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_useDNS
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_useDNSForJBAOffboxValidation
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_usePortalLinks
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_usePrinterExport
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_useRemoteAlerts
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_version
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_PreviousVersion
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_virtualDirectory
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_visualizationResolution
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_visualizationShowGroups
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		long gs_warningMask
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_wizUpgradeHttpRebootWaitMS
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		/// <summary>
		/// This is a 64-bit identifier. It is paired with gs_previousXcgApplicationID, which has
		/// the same type, so the two can be compared directly.
		/// </summary>
		long gs_XcgApplicationID
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		long gs_previousXcgApplicationID
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_XcgAuthenticationToken
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_XcgAuthorizationToken
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_XcgCommunicationEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_XcgLastAttempt
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_XcgLastAttemptSuccess
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_XcgLastCommunication
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_RejectionTime
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		long gs_XcgMaxMsgSize
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_XcgNextAttempt
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_xcgRegistrationError
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_XcgReregister
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		/// <summary>
		/// Because the second argument is false, this Obsolete mark only raises a compiler warning.
		/// The property stays fully callable, locally and remotely.
		/// </summary>
		[Obsolete("Use gs_assetMgrURL instead, see Publisher.cs for trimming UI from the string in XDM", false)]
		string gs_XcgURL
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_ObrefenCommunicationServerURL
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_ObrefenServicesURL
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_ObrefenSupportUrl
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_XmedSmartConfPfxCodeword
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_XmedSmartConfXdmDriverUrl
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_XPAEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_XPAPollingInterval
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_XPAPort
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_XPARun
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_CYRIRO_DM
		{
			[OperationContract]
			get;
		}

		bool gs_XSMCommunicationEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_EnableCPC
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_MimicXDA
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_DiagnosticLogUploadOptin
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_DiagnosticLogUploadOptinUpdatedBy
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_MimicXDAValue
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_EnableLogCollator
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_RetrieveAdvancedPrinterInfo
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_xsmEnableEncryption
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_xsmExportAuditLog
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_exportLogging
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_xsmHighSecurity
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_xsmRemoteWebRequestsEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_XSPLoginUrl
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_FilteredNotification
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		/// <summary>
		/// The [ServiceKnownType] on each accessor registers LanguageDictionary with the serializer
		/// for that operation. Without it, a derived or untyped payload could not be resolved on
		/// either side.
		/// </summary>
		LanguageDictionary LangObject
		{
			[OperationContract]
			[ServiceKnownType(typeof(LanguageDictionary))]
			get;
			// Attribute order has no effect here. Both the getter and the setter carry the
			// known-type registration.
			[ServiceKnownType(typeof(LanguageDictionary))]
			[OperationContract]
			set;
		}

		string MeterReadsExactURL
		{
			[OperationContract]
			get;
		}

		string MeterReadsURL
		{
			[OperationContract]
			get;
		}

		string OrderSuppliesExactURL
		{
			[OperationContract]
			get;
		}

		string OrderSuppliesURL
		{
			[OperationContract]
			get;
		}

		string RequestServiceExactURL
		{
			[OperationContract]
			get;
		}

		string RequestServiceURL
		{
			[OperationContract]
			get;
		}

		int SchedulerPort
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool ServiceAssistant
		{
			[OperationContract]
			get;
		}

		int SSGroupID
		{
			[OperationContract]
			get;
		}

		bool Verbose
		{
			[OperationContract]
			get;
		}

		string gs_OutOfDatePrinterThresholdInDays
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		/// <summary>
		/// Neither accessor carries [OperationContract], so this property is not part of the
		/// service contract. It can only be reached through a direct in-process reference to the
		/// implementation.
		/// </summary>
		bool gs_GetCostPerClick
		{
			get;
			set;
		}

		/// <summary>
		/// This is the only getValue overload exposed remotely. WCF operation names must be unique
		/// within a contract, so the second overload cannot also be an operation unless it is given
		/// a distinct Name.
		/// </summary>
		[OperationContract]
		string getValue(string name);

		/// <summary>
		/// Not an operation. The forceReadFromDB flag is available only to in-process callers, and
		/// remote clients get whatever the single-argument overload does.
		/// </summary>
		string getValue(string name, bool forceReadFromDB);

		/// <summary>
		/// The values are typed as object, so anything passed remotely must be a type the
		/// serializer knows. Any other type fails the call rather than being sent.
		/// </summary>
		[OperationContract]
		void NotifyPropertyChanged(string propertyName, object currentValue, object previousValue);
		/// <summary>
		/// A one-way-free void operation. The client still waits for the reply, so a slow refresh
		/// blocks the caller until the binding's send timeout.
		/// </summary>
		[OperationContract]
		void Refresh();
		/// <summary>
		/// This lets callers test for a name before calling getValue, without relying on what
		/// getValue returns for an unknown name.
		/// </summary>
		[OperationContract]
		bool valueExists(string name);
		/// <summary>
		/// Ping takes no arguments and returns nothing. It serves to check that the channel and
		/// service are reachable.
		/// </summary>
		[OperationContract]
		void Ping();

		int gs_AlertThresholdDaysToKeep
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_RetentionDays
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_NonSelectedStatusReadSchedule
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_UpdatePropertiesSucceeded
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_CurrentOffering
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		Guid gs_PreviousAssetMgrCompanyGUID
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_OfferingVersion
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_AccountMoved
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_brandingUpdate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_LastSearchSettings
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_isFIPSEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_IsAndroidEnabled
		{
			[OperationContract]
			get;
		}

		int gs_AndroidPackageChunkSizeInBytes
		{
			[OperationContract]
			get;
		}

		int gs_Certprovider
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_AndroidPackageServerConfiguredRetryCount
		{
			[OperationContract]
			get;
		}

		string gs_DefaultDeviceUserName
		{
			[OperationContract]
			get;
		}

		string gs_DefaultDevicePassword
		{
			[OperationContract]
			get;
		}

		/// <summary>
		/// This is exposed as a getter like any other value. Callers get whatever the
		/// implementation returns, with no guarantee in the contract itself.
		/// </summary>
		string gs_EmptyString
		{
			[OperationContract]
			get;
		}

		bool gs_IsSessionTimeoutEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_GroupLevelPermissions
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_DFDCertificatePasswordRoot
		{
			[OperationContract]
			get;
		}

		/// <summary>
		/// SecureString is a contract return type. The serializer must be able to handle it for
		/// this operation to succeed, and the value is not protected once it leaves the process.
		/// </summary>
		SecureString gs_DFDCertificateCodewordX509
		{
			[OperationContract]
			get;
		}

		bool gs_IsCloudEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_IsUserDisabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_DefaultDeviceSpeed
		{
			[OperationContract]
			get;
		}

		string gs_certauthentication
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_GrandType
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_ClientID
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_ClientSecret
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_simlessExternalActivationCb
		{
			[OperationContract]
			get;
		}

		int gs_DRAExport_PrinterStatusReadTimeCheck
		{
			[OperationContract]
			get;
		}

		bool gs_DRANotification_Status_Confirmation
		{
			[OperationContract]
			get;
		}

		/// <summary>
		/// The same applies to gs_DFDCertificateCodewordX509: it is returned as SecureString across
		/// the service boundary.
		/// </summary>
		SecureString gs_XRSCertificateCodewordX509
		{
			[OperationContract]
			get;
		}

		bool gs_FirmwareUpgradeWindowEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_FirmwareUpgradeWindowStartTime
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_FirmwareUpgradeWindowEndTime
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_AppStatus
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_stopWatchStartTime
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_instanceID
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_disablementTime
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_stopWatchElapsedTime
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_CypherType
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_SoftwareUpgradeManifestURL
		{
			[OperationContract]
			get;
		}

		bool gs_FirmwareAssessmentEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		#region UCD
		bool gs_AutoUpgradeFeatureEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_AutoUpgradeRegistration
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_AutoUpgradeIsRegistered
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_AutoUpgradeServiceUrl
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_AutoUpgradeHostKey
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_AutoUpgradeProductCode
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_AutoUpgradeUpdateAvailable
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_AutoUpgradeLastCheck
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_AutoUpgradeLastUpgrade
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_AutoUpgradeUpdateInstallDelay
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_AutoUpgradeMailNotification
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_AutoUpgradeUpgradeLocation
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_AutoUpgradeUpgradeManagerName
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_AutoUpgradeContainerUrl
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		DateTime gs_AutoUpgradeLastRegistration
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		int gs_AutoUpgradeRegistrationInterval
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}
		#endregion

		#region DeviceLevelExports
		long gs_powerUsageSelectedDay
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		/// <summary>
		/// This is read-only remotely. Unlike gs_powerUsageSelectedDay in the same region, it has
		/// no setter.
		/// </summary>
		bool gs_xpsasTrackingEnabled
		{
			[OperationContract]
			get;
		}
		#endregion

		string gs_InCommonBaseURL
		{
			[OperationContract]
			get;
		}

		string gs_InCommonCustomerURI
		{
			[OperationContract]
			get;
		}

		string gs_AnnouncementMessage
		{
			[OperationContract]
			get;
		}

		bool gs_ShowAnnouncement
		{
			[OperationContract]
			get;
		}

		bool gs_pluginDataRetrievalEnabled
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		bool gs_CustomJobImportDirectory
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}

		string gs_XMPSSecurityEventMonitoringURL
		{
			[OperationContract]
			get;
		}

		DateTime gs_SecurityDashBoardPolicyLastRunDate
		{
			[OperationContract]
			get;
			[OperationContract]
			set;
		}
	}
}
