using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.XrxDiscoveryConst;
using CaldaNex.Process.DeviceManager;
using System.IO;

using CaldaNex.ConstantsLib;
using CaldaNex.Utilities;
using CaldaNex.Process.CommunicationProxy;
using System.Security.Cryptography.X509Certificates;
using GALDELOR = Obrefen.GALDELOR;

namespace CaldaNex.Process
{
    public class ProcessStatus
    {
        /// <summary>
        /// This is one instance shared by all callers. Setting AppEntitlement replaces it for every
        /// later status build.
        /// </summary>
        private static ApplicationEntitlement _appEntitlement = ApplicationEntitlement.getInstance();

        public static ApplicationEntitlement AppEntitlement
        {
            get { return ProcessStatus._appEntitlement; }
            set { ProcessStatus._appEntitlement = value; }
        }

       
        


        public static double CalcDBFileSize(string DBConnString)
        {
            return ConfigUtilFactoryBuilder.GetDBFactory(DBUtils.DBConn).GetCheckDBUtil().GetDataBaseSize(DBConnString);
        }

        /// <summary>
        /// This method composes the XDMSiteIdentification with the input parameters.
        /// </summary>
        /// <param name="includeAddOnList">Enable the addOnList in XDMSiteIdentification</param>
        /// <returns>Instance of XDMSiteIdentification as composed with the parameters</returns>
        public static Obrefen.GALDELOR.RemoteDeviceManagement.SiteIdentificationType GetXDMSiteIdentification(bool includeAddOnList = false)
        {
            var siteIdentification = new GALDELOR.RemoteDeviceManagement.SiteIdentificationType();

            siteIdentification.siteName = GlobalSettings.getInstance().gs_siteName;

            // The site type depends on platform and product. DSC product types not listed keep the
            // default siteType. Only DSC sends the discovery component version.
            if (ProcessStatus.AppEntitlement.PlatformFamily == FamilyType.DSC)
            {
                switch (ProcessStatus.AppEntitlement.ProductType)
                {
                    case ProductType.PPA:
                        {
                            siteIdentification.siteType = Obrefen.GALDELOR.RemoteDeviceManagement.SiteType.siteminus;
                            break;
                        }
                    case ProductType.XDA:
                        {
                            siteIdentification.siteType = Obrefen.GALDELOR.RemoteDeviceManagement.SiteType.app;
                            break;
                        }
                    case ProductType.XDAPE:
                        {
                            // Check for chargeback code property
                            if (!GlobalSettings.getInstance().gs_i_usesDynamicChargebackCode) siteIdentification.siteType = Obrefen.GALDELOR.RemoteDeviceManagement.SiteType.app;
                            else siteIdentification.siteType = Obrefen.GALDELOR.RemoteDeviceManagement.SiteType.enterprise;
                            break;
                        }
                }
                siteIdentification.discoveryComponentVersion = GlobalSettings.getInstance().gs_discoveryVersion;
            }
            else
            {
                siteIdentification.siteType = Obrefen.GALDELOR.RemoteDeviceManagement.SiteType.generic;
            }

            siteIdentification.xcgPublisherGuid = XCGProxyConstants.PublisherGuid;
            siteIdentification.softwareVersion = GlobalSettings.getInstance().gs_version;

            siteIdentification.buildVersion = (string)AppGlobalSettingsUtils.GetValueForKey("gs_buildVersion");

            try
            {
                // If the time zone cannot be read, a warning is logged and timeZone keeps its
                // default, so the package is still built.
                siteIdentification.timeZone = TimeZoneInformation.CurrentTimeZone.Index;
            }
            catch (System.ArgumentNullException ane)
            {
                ErrorLog.getInstance().logWarning("Unable to get XDM Current Time Zone index. Exception is:" + ane.Message, new ProcessStatus());
            }
            catch (System.ObjectDisposedException ode)
            {
                ErrorLog.getInstance().logWarning("Unable to get XDM Current Time Zone index. Exception is:" + ode.Message, new ProcessStatus());
            }
            catch (System.Security.SecurityException se)
            {
                ErrorLog.getInstance().logWarning("Unable to get XDM Current Time Zone index. Exception is:" + se.Message, new ProcessStatus());
            }
            catch (System.IO.IOException ioe)
            {
                ErrorLog.getInstance().logWarning("Unable to get XDM Current Time Zone index. Exception is:" + ioe.Message, new ProcessStatus());
            }
            catch (System.UnauthorizedAccessException uae)
            {
                ErrorLog.getInstance().logWarning("Unable to get XDM Current Time Zone index. Exception is:" + uae.Message, new ProcessStatus());
            }

            // Licence expiry and add-ons are sent only for the XDMCWW platform.
            if (ProcessStatus.AppEntitlement.PlatformFamily == FamilyType.XDMCWW)
            {
                try
                {
                    License slmAppLicense = new License();
                    siteIdentification.licenseExpirationDate = slmAppLicense.ExpirationDate;
                }
                catch (System.ArgumentException ae)
                {
                    // If licence details cannot be read, the current time is sent as the expiry
                    // date so the field is never left empty.
                    siteIdentification.licenseExpirationDate = System.DateTime.Now;
                    ErrorLog.getInstance().logWarning("XDM Licensing information is not available. Sending current date as license expiration date to XSM. exception is:" + ae.Message, new ProcessStatus());
                }
                catch (System.PlatformNotSupportedException pe)
                {
                    siteIdentification.licenseExpirationDate = System.DateTime.Now;
                    ErrorLog.getInstance().logWarning("XDM Licensing information is not available. Sending current date as license expiration date to XSM. exception is:" + pe.Message, new ProcessStatus());
                }
                catch (System.Security.SecurityException se)
                {
                    siteIdentification.licenseExpirationDate = System.DateTime.Now;
                    ErrorLog.getInstance().logWarning("XDM Licensing information is not available. Sending current date as license expiration date to XSM. exception is:" + se.Message, new ProcessStatus());
                }
                catch (System.IO.IOException ioe)
                {
                    siteIdentification.licenseExpirationDate = System.DateTime.Now;
                    ErrorLog.getInstance().logWarning("XDM Licensing information is not available. Sending current date as license expiration date to XSM. exception is:" + ioe.Message, new ProcessStatus());
                }
                catch (System.ObjectDisposedException ode)
                {
                    siteIdentification.licenseExpirationDate = System.DateTime.Now;
                    ErrorLog.getInstance().logWarning("XDM Licensing information is not available. Sending current date as license expiration date to XSM. exception is:" + ode.Message, new ProcessStatus());
                }
                catch (System.UnauthorizedAccessException uae)
                {
                    siteIdentification.licenseExpirationDate = System.DateTime.Now;
                    ErrorLog.getInstance().logWarning("XDM Licensing information is not available. Sending current date as license expiration date to XSM. exception is:" + uae.Message, new ProcessStatus());
                }

                // Add-ons are included only when requested. An empty list or a failed lookup is
                // sent as null, not as an empty array.
                if (includeAddOnList)
                {
                    var addOnList = GetFeatureAddOnList();
                    if (addOnList != null && addOnList.Any())
                        siteIdentification.addOnList = addOnList.ToArray();
                    else
                        siteIdentification.addOnList = null;
                }
                
            }

            return siteIdentification;
        }

        /// <summary>
        /// Get the Add On's available together with their expiry dates. 
        /// </summary>
        /// <returns>A list of the Add On's with their expiry dates, ordered by expiry date and name</returns>
        private static List<GALDELOR.RemoteDeviceManagement.AddOn> GetFeatureAddOnList()
        {
            // Listing the Add Ons available in feature management.

            List<GALDELOR.RemoteDeviceManagement.AddOn> addOnList = null;
            try
            {
                // GetAddonExpiryDetails returns only existing licenced add ons
                var slmSiteLicesingAddOnList = BRITERIO.ClientLicense.GetAddonExpiryDetails("{PRODUCT-LICENSE-GUID}");
                addOnList = new List<GALDELOR.RemoteDeviceManagement.AddOn>();
                if (slmSiteLicesingAddOnList != null && slmSiteLicesingAddOnList.Any())
                {
                    foreach (BRITERIO.IKey.Addon slmSiteLicenceAddOn in slmSiteLicesingAddOnList)
                    {
                        // The licence ID is cast straight to FeatureAddOn, so an ID without a
                        // matching member still gets a name lookup by its number.
                        FeatureAddOn addOnName = (FeatureAddOn)slmSiteLicenceAddOn.ID;
                        string addOnValue = GetAddOnName(addOnName);
                        addOnList.Add(new GALDELOR.RemoteDeviceManagement.AddOn()
                        {
                            id = slmSiteLicenceAddOn.ID,
                            name = addOnValue,
                            expDate = slmSiteLicenceAddOn.ExpirationDate,
                        });
                    }
                }
                else
                {
                    ErrorLog.getInstance().logInfo("No data found from XLM GetAddonExpiryDetails()");
                }
                // Get Addon list from feature manangement 
                // Note: This is not part of XLM API, but local feature management stuff

                List<FeatureAddOn> featureManagement = new List<FeatureAddOn> { FeatureAddOn.CertificateManagement, FeatureAddOn.SecurityMonitoring };

                foreach (FeatureAddOn addOn in featureManagement)
                {
                    bool isFeatureAvailble = addOnList.Where(x => x.id == (int)addOn).Any();
                    if (!isFeatureAvailble)
                    {
                        CwwEnumFieldAttribute attribute = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(FeatureAddOn), Convert.ToInt32(addOn));
                        // A feature is added only when its local licence exists and is active.
                        // Otherwise the feature is just logged.
                        AppFeatureBasedLicensing featuerBasedLicObj = new AppFeatureBasedLicensing(GlobalSettings.getInstance());
                        var slmAddonLicense = featuerBasedLicObj.GetFeatureLicenseDetails(attribute.LocalizationEnum);
                        if (slmAddonLicense != null && slmAddonLicense.IsActive)
                        {
                            addOnList.Add(new GALDELOR.RemoteDeviceManagement.AddOn()
                            {
                                id = Convert.ToInt32(addOn),
                                name = GetAddOnName(addOn),
                                expDate = slmAddonLicense.ExpirationDate,
                            });
                        }
                        else
                            ErrorLog.getInstance().logInfo("No existing license found for feature : "+addOn.ToString());
                    }
                }
                if (addOnList != null)
                {
                    // The list is sorted by expiry date, and add-ons that expire together are
                    // ordered by name.
                    addOnList = addOnList.OrderBy(addon => addon.expDate).ThenBy(addon => addon.name).ToList();
                }
            }
            catch (Exception ex)
            {
                // Any failure discards the partial list and returns null, so no add-ons are sent.
                addOnList = null;
                ErrorLog.getInstance().logError("Exception occured at GetFeatureAddOnList: " + ex.Message);
            }
            return addOnList;
        }
        private static string GetAddOnName(FeatureAddOn addOn)
        {
            string enumName = addOn.ToString();
            // The display name is always looked up in English, whatever the UI language is.
            var addOnValue = CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(FeatureAddOn).ToString(), enumName, "en", GlobalSettings.getInstance());
            return addOnValue;
        }

        public static GALDELOR.RemoteDeviceManagement.SiteDbInfoType GetXDMSiteDataBaseInfo()
        {
            GALDELOR.RemoteDeviceManagement.SiteDbInfoType siteDbInfo = new GALDELOR.RemoteDeviceManagement.SiteDbInfoType();
            siteDbInfo = new GALDELOR.RemoteDeviceManagement.SiteDbInfoType();
            // The Specified flags decide whether a field is serialized. The discovery database
            // size is sent only on the DSC platform.
            siteDbInfo.discoveryDbSizeSpecified = false;
            if (AppEntitlement.PlatformFamily == FamilyType.DSC)
            {
                // This and the XDM size are both measured through the factory built on
                // DBUtils.DBConn, with only the connection string changing.
                siteDbInfo.discoveryDbSize = CalcDBFileSize(DBUtils.DBConnDisco);
                siteDbInfo.discoveryDbSizeSpecified = true;
            }
            siteDbInfo.xdmDbSize = CalcDBFileSize(DBUtils.DBConn);
            siteDbInfo.xdmDbSizeSpecified = true;
            siteDbInfo.databaseType = GetDatabaseType();
            siteDbInfo.mngdPrinterCount = DeviceFacade.GetNumberOfManagedDevices();
            siteDbInfo.mngdPrinterCountSpecified = true;
            siteDbInfo.printerCount = DeviceFacade.GetTotalPrinterCount();
            siteDbInfo.printerCountSpecified = true;
            return siteDbInfo;
        }

        private static string GetDatabaseType()
        {
            ApplicationSettingsDB databaseTypeDB = new ApplicationSettingsDB(Obrefen.CWW.CWWLib.GlobalSettings.getInstance().Dsn);
            return databaseTypeDB.GetDatabaseType();
        }

        public static GALDELOR.RemoteDeviceManagement.DeviceManagerStatusPkgType GetStatus(bool includeLocalComputerInfo)
        {
            var deviceStatus = new GALDELOR.RemoteDeviceManagement.DeviceManagerStatusPkgType();
            AppSettingsDB appSettingsDB = new AppSettingsDB(GlobalSettings.getInstance().Dsn);

            deviceStatus.siteInfo = new GALDELOR.RemoteDeviceManagement.SiteInfoType();

            // The full report always asks for the add-on list, while the discovery-only report
            // does not.
            deviceStatus.siteInfo.siteIdentification = GetXDMSiteIdentification(true);

            deviceStatus.siteInfo.printAgentStats = PrintControlXSMTypeLib.GetXDMPrintAgentStats();

            deviceStatus.siteInfo.siteDbInfo = GetXDMSiteDataBaseInfo();

            // Hardware status stays null unless local computer info is requested.
            deviceStatus.siteInfo.siteHardwareStatus = null;

            if (AppEntitlement.PlatformFamily == FamilyType.DSC)
            {
                // The count comes from the stored discovery defaults and is 0 when nothing has
                // been stored.
                deviceStatus.siteInfo.devicesInLastDiscovery =
                    SystemDefaultsDisc.GetInstance.ReadInt("TotalPrinterCount", 0);
                deviceStatus.siteInfo.devicesInLastDiscoverySpecified = true;
            }

            if (includeLocalComputerInfo)
            {
                deviceStatus.siteInfo.siteHardwareStatus = new Obrefen.GALDELOR.RemoteDeviceManagement.SiteHardwareStatsType();
                Obrefen.CWW.Discovery.ComputerDiscovery.ComputerEx.Service[] cws = null;
                string physMemoryTotal = "";
                string physMemoryFree = "";
                int hdTotal, hdFree, phyMemTotal, phyMemFree;
                string osName, osType, processor;
                DiscoveryProcessComponentFactory.Instance().GetLocalComputerInfo(out physMemoryTotal, out physMemoryFree,
                                                                                             out phyMemTotal, out phyMemFree,
                                                                                             out hdTotal, out hdFree,
                                                                                             out cws, out osName, out osType, out processor);
                deviceStatus.siteInfo.siteHardwareStatus.hdFree = hdFree;
                deviceStatus.siteInfo.siteHardwareStatus.hdFreeSpecified = true;
                deviceStatus.siteInfo.siteHardwareStatus.hdTotal = hdTotal;
                deviceStatus.siteInfo.siteHardwareStatus.hdTotalSpecified = true;

                deviceStatus.siteInfo.siteHardwareStatus.physMemoryFree = phyMemFree;
                deviceStatus.siteInfo.siteHardwareStatus.physMemoryFreeSpecified = true;
                deviceStatus.siteInfo.siteHardwareStatus.physMemoryTotal = phyMemTotal;
                deviceStatus.siteInfo.siteHardwareStatus.physMemoryTotalSpecified = true;

                // The framework version is appended directly to the OS name to form the reported
                // OS string.
                string fullOsName = osName + Common.GetNetFrameworkVersion();
                deviceStatus.siteInfo.siteHardwareStatus.osname = fullOsName;
                deviceStatus.siteInfo.siteHardwareStatus.ostype = osType;
                deviceStatus.siteInfo.siteHardwareStatus.processor = processor;

                // When no service list comes back, both service arrays are left unset.
                if (cws != null)
                {
                    ArrayList criticalServiceArrayList = new ArrayList();
                    ArrayList relatedServiceArrayList = new ArrayList();
                    foreach (Obrefen.CWW.Discovery.ComputerDiscovery.ComputerEx.Service service in cws)
                    {
                        Obrefen.GALDELOR.RemoteDeviceManagement.SystemServiceType systemService = new GALDELOR.RemoteDeviceManagement.SystemServiceType();
                        systemService.description = service.Description;
                        systemService.logOnAs = service.LogOn;
                        systemService.name = service.Name;
                        systemService.startUpType = service.StartUpType;
                        systemService.status = service.Status;

                        // Services the product needs go to the critical list, and all others go to
                        // the related list.
                        if (service.XdmRequiredService)
                        {
                            criticalServiceArrayList.Add(systemService);
                        }
                        else
                        {
                            relatedServiceArrayList.Add(systemService);
                        }
                    }
                    deviceStatus.siteInfo.systemCriticalService = new Obrefen.GALDELOR.RemoteDeviceManagement.SystemServiceType[criticalServiceArrayList.Count];
                    criticalServiceArrayList.CopyTo(deviceStatus.siteInfo.systemCriticalService);

                    deviceStatus.siteInfo.systemRelatedService = new Obrefen.GALDELOR.RemoteDeviceManagement.SystemServiceType[relatedServiceArrayList.Count];
                    relatedServiceArrayList.CopyTo(deviceStatus.siteInfo.systemRelatedService);
                }
            }

            deviceStatus.siteInfo.siteNetworkInfo = new Obrefen.GALDELOR.RemoteDeviceManagement.SiteNetworkInfoType();
            // In high-security mode no IP, server name or MAC address is sent. Otherwise the
            // stored local IP is refreshed before it is reported.
            if (!GlobalSettings.getInstance().gs_xsmHighSecurity)
            {
                GlobalSettings.getInstance().gs_localServerIPAddress = Common.getLocalServerIPAddress();
                deviceStatus.siteInfo.siteNetworkInfo.ipAddress = GlobalSettings.getInstance().gs_localServerIPAddress;
                deviceStatus.siteInfo.siteNetworkInfo.serverName = GlobalSettings.getInstance().gs_localServerName;
                deviceStatus.siteInfo.siteNetworkInfo.macAddressInitial = GlobalSettings.getInstance().gs_registeredMacAddress;
                deviceStatus.siteInfo.siteNetworkInfo.macAddressCurrent = GlobalSettings.getInstance().gs_localServerMACAddress;
            }

            var xsmSettingsService = new Obrefen.CWW.CWWLib.Services.XsmSettingsDataSyncService();
            var activeXsmSettings = xsmSettingsService.Get();
            var settings = new SettingsManager();
            deviceStatus.siteInfo.supportedCommandsLockedSpecified = true;
            // Commands are reported as locked only when the synced security mode is LockedDown.
            deviceStatus.siteInfo.supportedCommandsLocked = activeXsmSettings.SecurityMode == Obrefen.CWW.CWWLib.Entities.XsmSettingsDataSyncSecurityModes.LockedDown;
            deviceStatus.siteInfo.supportedCommandTypesEx = settings.GetSupportedCommands();

            DiscoveryProcessComponentXDM dpc = DiscoveryProcessComponentFactory.Instance();

            int[] discoveryMethodPks = dpc.myDiscovery.GetAllVisibleDiscoveryMethodPks(Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.E_IPDiscovery);
            int[] subnetDiscoveryMethodPks = dpc.myDiscovery.GetAllVisibleDiscoveryMethodPks(Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.E_SubnetDiscovery);
            int[] retryDiscoveryMethodPks =
                dpc.myDiscovery.GetAllVisibleDiscoveryMethodPks(
                    Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.E_AllTypes);

            // The array holds one slot per IP, subnet and retry method, but the slots are filled
            // in IP, retry, subnet order through one shared index. When the first-run check below
            // skips the IP or retry loop, the unused slots stay null at the end of the array.
            deviceStatus.siteInfo.discoveryStatistics = new Obrefen.GALDELOR.RemoteDeviceManagement.DiscoveryStatisticsType[discoveryMethodPks.Length + subnetDiscoveryMethodPks.Length + retryDiscoveryMethodPks.Length];

            // This one running index is shared by all three loops, so every loop writes after the
            // entries of the loops before it.
            int discoveryMonthIndex = 0;

            if (discoveryMethodPks != null)
            {

                // The IP loop is skipped only when FirstRun is "True" and as_PrinterSearchType is
                // set to "2". Any other combination, including an empty FirstRun, runs the loop.
                if (!(!string.IsNullOrEmpty(Convert.ToString(appSettingsDB.GetValueByName("FirstRun"))) && (appSettingsDB.GetValueByName("FirstRun")).ToString().Equals("True") && !string.IsNullOrEmpty(Convert.ToString(appSettingsDB.GetValueByName("as_PrinterSearchType")))) || !(appSettingsDB.GetValueByName("as_PrinterSearchType")).ToString().Equals("2"))
                {
                    foreach (int discoveryMethodPk in discoveryMethodPks)
                    {
                        deviceStatus.siteInfo.discoveryStatistics[discoveryMonthIndex] = new GALDELOR.RemoteDeviceManagement.DiscoveryStatisticsType();
                        deviceStatus.siteInfo.discoveryStatistics[discoveryMonthIndex] = GetStatsForExport(discoveryMethodPk);
                        discoveryMonthIndex++;
                    }
                }
            }
            if (retryDiscoveryMethodPks != null)
            {
                // This is the same first-run check as the IP loop, so on a first run with search
                // type "2" neither loop adds entries.
                if (!(!string.IsNullOrEmpty(Convert.ToString(appSettingsDB.GetValueByName("FirstRun"))) && (appSettingsDB.GetValueByName("FirstRun")).ToString().Equals("True") && !string.IsNullOrEmpty(Convert.ToString(appSettingsDB.GetValueByName("as_PrinterSearchType")))) || !(appSettingsDB.GetValueByName("as_PrinterSearchType")).ToString().Equals("2"))
                {

                    foreach (int retryDiscoveryMethodPk in retryDiscoveryMethodPks)
                    {
                        deviceStatus.siteInfo.discoveryStatistics[discoveryMonthIndex] = new GALDELOR.RemoteDeviceManagement.DiscoveryStatisticsType();
                        deviceStatus.siteInfo.discoveryStatistics[discoveryMonthIndex] = GetStatsForExport(retryDiscoveryMethodPk);
                        discoveryMonthIndex++;
                    }
                }
            }
            // Subnet methods are always reported, with no first-run check.
            if (subnetDiscoveryMethodPks != null)
            {
                foreach (int subnetDiscoveryMethodPk in subnetDiscoveryMethodPks)
                {
                    deviceStatus.siteInfo.discoveryStatistics[discoveryMonthIndex] = new GALDELOR.RemoteDeviceManagement.DiscoveryStatisticsType();
                    deviceStatus.siteInfo.discoveryStatistics[discoveryMonthIndex] = GetStatsForExport(subnetDiscoveryMethodPk);
                    discoveryMonthIndex++;
                }
            }

            deviceStatus.siteInfo.supportedCapabilities = (ulong)ProcessManager.Instance().GetApplicationCapabilities();

            if (ApplicationEntitlement.getInstance().SupportSetLicenseFromXSM)
            {
                License license = new License();
                deviceStatus.siteInfo.license = new GALDELOR.RemoteDeviceManagement.SiteLicenseType();
                // If an XLM error occurs partway through, the licence fields after the failing
                // read stay unset and the error is logged.
                try
                {
                    deviceStatus.siteInfo.license.currentLicenseID = license.OldLockCode;
                    deviceStatus.siteInfo.license.currentLicenseKey = license.LicenseKey;
                    deviceStatus.siteInfo.license.newLicenseID = license.LockCode;
                }
                catch (BRITERIO.XLMException xlmException)
                {
                    ErrorLog.getInstance().logError(xlmException.ToString());        	
                }
                
            }

            deviceStatus.siteInfo.autoUpdateStatus = 
                GetAutoUpdateManagerSettingsForSiteStatusExportToXSM();

            var logEntryExportManager = new Obrefen.CWW.CWWLib.Logging.LogEntryExport.LogEntryExportManager(xsmSettingsService, DBUtils.DBConn);
            // Pending log entries are attached to the package here, just before the id and send
            // date are stamped.
            logEntryExportManager.AddLogEntriesToDeviceManagerStatusPkgType(deviceStatus);

            // Every package gets a new id and the current send time, including one built again
            // after a failure.
            deviceStatus.id = System.Guid.NewGuid().ToString();
            deviceStatus.sendDate = DateTime.Now;

            return deviceStatus;
        }

        private static GALDELOR.RemoteDeviceManagement.DeviceManagementAutoUpdateOptionsType 
            GetAutoUpdateManagerSettingsForSiteStatusExportToXSM()
        {
            GALDELOR.RemoteDeviceManagement.DeviceManagementAutoUpdateOptionsType deviceManagementAutoUpdateOptions = null;
            // The result is null unless the entitlement allows auto-upgrade control, so the
            // package then carries no auto-update status.
            if(ApplicationEntitlement.getInstance().SupportsAutoUpgradeControlFromXSM)
            {                
                deviceManagementAutoUpdateOptions = new GALDELOR.RemoteDeviceManagement.DeviceManagementAutoUpdateOptionsType();

                var appSettingsDB = new AppSettingsDB(GlobalSettings.getInstance().Dsn);
                // DateTime.MinValue stands for never checked or never updated, so the field is
                // left out instead of sent as that value.
                if (appSettingsDB.LastCheck != DateTime.MinValue)
                {
                    deviceManagementAutoUpdateOptions.lastCheckSpecified = true;
                    deviceManagementAutoUpdateOptions.lastCheck = appSettingsDB.LastCheck;
                }
                if (appSettingsDB.LastUpdated != DateTime.MinValue)
                {
                    deviceManagementAutoUpdateOptions.lastUpdatedSpecified = true;
                    deviceManagementAutoUpdateOptions.lastUpdated = appSettingsDB.LastUpdated;
                }

                var seviceSchedulerOnTimeFound = false;
                // The flag tells whether a SoftwareUpdate event was found in the scheduler.
                // Without it, nextCheck is not sent and an error is logged.
                var serviceSchedulerNextTimeToRun = Common.getScheduler(GlobalSettings.getInstance()).GetEventNextScheduledTime("SoftwareUpdate", ref seviceSchedulerOnTimeFound);
                if (seviceSchedulerOnTimeFound)
                {
                    deviceManagementAutoUpdateOptions.nextCheckSpecified = true;
                    deviceManagementAutoUpdateOptions.nextCheck = serviceSchedulerNextTimeToRun;
                }
                else
                {
                    ErrorLog.getInstance().logError("SoftwareUpdate event's next scheduled time could not be found");
                }
            }

            return deviceManagementAutoUpdateOptions;
        }

        public static GALDELOR.RemoteDeviceManagement.DiscoveryStatisticsType GetStatsForExport(int methodPK)
        {
            string stId = DiscoveryProcessComponentFactory.Instance().myDiscovery.GetMethodAssociationID(methodPK);
            if (stId == null)
            {
                // The first export of a method creates its association token and stores it. Later
                // reports reuse that token, so the same method keeps the same token across
                // packages.
                stId = Guid.NewGuid().ToString();
                DiscoveryProcessComponentFactory.Instance().myDiscovery.SetMethodAssociationID(methodPK, stId);
            }
            GALDELOR.RemoteDeviceManagement.DiscoveryStatisticsType stats = new GALDELOR.RemoteDeviceManagement.DiscoveryStatisticsType();
            stats.associationToken = stId;
            DiscoveryMonitor dm = null;
            DeviceDB newdb = new DeviceDB(GlobalSettings.getInstance().Dsn);
            int totalPrinterCount = newdb.getPrinterCount();

            // A negative method key gets stats with only the association token filled in. No
            // monitor is created for it.
            if (methodPK >= 0)
            {
                dm = new DiscoveryMonitor(methodPK);
                if (dm.IsRunning)
                {
                    // While a method is running, the end time is sent as DateTime.MinValue and
                    // live figures come from the monitor. Otherwise the monitor's l-prefixed
                    // values are used.
                    stats.endTime = DateTime.MinValue;
                    stats.newDevicesFound = dm.NewPrintersFound;
                    stats.startTime = dm.StartTime;
                    // The total is the count of printers in the device database, not the monitor's
                    // own count, so every method reports the same total.
                    stats.totalDevicesFound = totalPrinterCount;
                    stats.percentComplete = dm.PercentComplete;
                    stats.status = GetDiscoveryStatusForExport(dm.Status);
                }
                else
                {
                    stats.endTime = dm.lEndTime;
                    stats.newDevicesFound = dm.lNewPrintersFound;
                    stats.startTime = dm.lStartTime;
                    stats.totalDevicesFound = totalPrinterCount;
                    stats.percentComplete = dm.lPercentComplete;
                    stats.status = GetDiscoveryStatusForExport(dm.lStatus);
                }
            }
            return stats;
        }

        private static GALDELOR.RemoteDeviceManagement.DiscoveryMethodStatusTypeEnum GetDiscoveryStatusForExport(string enumValue)
        {
            // Matching ignores case. Any value not listed below, including an empty string, is
            // reported as SUCCESS.
            enumValue = enumValue.ToUpper();
            GALDELOR.RemoteDeviceManagement.DiscoveryMethodStatusTypeEnum status = GALDELOR.RemoteDeviceManagement.DiscoveryMethodStatusTypeEnum.SUCCESS;

            switch(enumValue)
            {
                case "DISC_ABORT":
                    status = GALDELOR.RemoteDeviceManagement.DiscoveryMethodStatusTypeEnum.DISC_ABORT;
                   break;
                case "SUCCESS":
                    status = GALDELOR.RemoteDeviceManagement.DiscoveryMethodStatusTypeEnum.SUCCESS;
                   break;
                case "USER_ABORT":
                    status = GALDELOR.RemoteDeviceManagement.DiscoveryMethodStatusTypeEnum.USER_ABORT;
                   break;
                case "RUNNING":
                    status = GALDELOR.RemoteDeviceManagement.DiscoveryMethodStatusTypeEnum.RUNNING;
                   break;
                case "STOPPING":
                    status=GALDELOR.RemoteDeviceManagement.DiscoveryMethodStatusTypeEnum.STOPPING;
                   break;
                case "QUEUED":
                    status = GALDELOR.RemoteDeviceManagement.DiscoveryMethodStatusTypeEnum.QUEUED;
                   break;
            }
            return status;
        }

        /// <summary>
        /// The discovery-only package carries site identity without add-ons, discovery stats and
        /// capabilities. It has no database, hardware, network or licence data. The out flag is
        /// true when any method reports RUNNING with a token.
        /// </summary>
        private static GALDELOR.RemoteDeviceManagement.DeviceManagerStatusPkgType GetDiscoveryStatusOnly(out bool isAnyDiscoveryRunning)
        {
            isAnyDiscoveryRunning = false;

            var deviceStatus = new GALDELOR.RemoteDeviceManagement.DeviceManagerStatusPkgType();

            deviceStatus.siteInfo = new GALDELOR.RemoteDeviceManagement.SiteInfoType();

            deviceStatus.siteInfo.siteIdentification = GetXDMSiteIdentification(false);

            DiscoveryProcessComponentXDM dpc = DiscoveryProcessComponentFactory.Instance();

            int[] discoveryMethodPks = dpc.myDiscovery.GetAllVisibleDiscoveryMethodPks(Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.E_IPDiscovery);
            int[] subnetDiscoveryMethodPks = dpc.myDiscovery.GetAllVisibleDiscoveryMethodPks(Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.E_SubnetDiscovery);
            int[] retryDiscoveryMethodPks =
                dpc.myDiscovery.GetAllVisibleDiscoveryMethodPks(
                    Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.E_AllTypes);

            deviceStatus.siteInfo.discoveryStatistics = new Obrefen.GALDELOR.RemoteDeviceManagement.DiscoveryStatisticsType[discoveryMethodPks.Length + subnetDiscoveryMethodPks.Length + retryDiscoveryMethodPks.Length];

            int discoveryMonthIndex = 0;

            if (discoveryMethodPks != null)
            {
                foreach (int discoveryMethodPk in discoveryMethodPks)
                {
                    deviceStatus.siteInfo.discoveryStatistics[discoveryMonthIndex] = new GALDELOR.RemoteDeviceManagement.DiscoveryStatisticsType();
                    GALDELOR.RemoteDeviceManagement.DiscoveryStatisticsType discoveryStat = GetStatsForExport(discoveryMethodPk);

                    if (discoveryStat.status==GALDELOR.RemoteDeviceManagement.DiscoveryMethodStatusTypeEnum.RUNNING
                        && !string.IsNullOrEmpty(discoveryStat.associationToken) )
                        isAnyDiscoveryRunning = true;

                    deviceStatus.siteInfo.discoveryStatistics[discoveryMonthIndex] = discoveryStat;
                    discoveryMonthIndex++;
                }
            }
            if (retryDiscoveryMethodPks != null)
            {
                foreach (int retryDiscoveryMethodPk in retryDiscoveryMethodPks)
                {
                    deviceStatus.siteInfo.discoveryStatistics[discoveryMonthIndex] = new GALDELOR.RemoteDeviceManagement.DiscoveryStatisticsType();
                    GALDELOR.RemoteDeviceManagement.DiscoveryStatisticsType discoveryStat = GetStatsForExport(retryDiscoveryMethodPk);

                    if (discoveryStat.status == GALDELOR.RemoteDeviceManagement.DiscoveryMethodStatusTypeEnum.RUNNING
                        && !string.IsNullOrEmpty(discoveryStat.associationToken))
                        isAnyDiscoveryRunning = true;
                    
                    deviceStatus.siteInfo.discoveryStatistics[discoveryMonthIndex] = discoveryStat;
                    discoveryMonthIndex++;
                }
            }
            if (subnetDiscoveryMethodPks != null)
            {
                foreach (int subnetDiscoveryMethodPk in subnetDiscoveryMethodPks)
                {
                    deviceStatus.siteInfo.discoveryStatistics[discoveryMonthIndex] = new GALDELOR.RemoteDeviceManagement.DiscoveryStatisticsType();
                    GALDELOR.RemoteDeviceManagement.DiscoveryStatisticsType discoveryStat = GetStatsForExport(subnetDiscoveryMethodPk);

                    if (discoveryStat.status == GALDELOR.RemoteDeviceManagement.DiscoveryMethodStatusTypeEnum.RUNNING
                        && !string.IsNullOrEmpty(discoveryStat.associationToken)
                        )
                        isAnyDiscoveryRunning = true;
                    
                    deviceStatus.siteInfo.discoveryStatistics[discoveryMonthIndex] = discoveryStat;
                    discoveryMonthIndex++;
                }
            }
            deviceStatus.siteInfo.supportedCapabilities = (ulong)ProcessManager.Instance().GetApplicationCapabilities();

            deviceStatus.id = System.Guid.NewGuid().ToString();
            deviceStatus.sendDate = DateTime.Now;

            return deviceStatus;
        }

        public static bool SendStatusNow()
        {
            // The plain overload always includes local computer information.
            return SendStatusNow(true);
        }

        public static bool SendStatusNow(bool includeLocalComputerInfo)
        {
            bool status = false;
            var deviceStatus = GetStatus(includeLocalComputerInfo);
            try
            {
                // The export to CDG runs only on DSC with CPC enabled, and it goes before the XSM
                // send.
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC &&
                    GlobalSettings.getInstance().gs_EnableCPC)
                {
                    ArrayList arrayItems = new ArrayList();
                    if (deviceStatus != null)
                        arrayItems.Add(deviceStatus);
                    if (arrayItems.Count > 0)
                    {
                        IApplicationDataExportADFF adffExp = ADFFExportFactory.CreateADFFExportLib();
                        status = adffExp.SendDataToADFF(arrayItems);
                    }
                }
            }
            catch (NotSupportedException ae)
            {
                Obrefen.CWW.Discovery.Log.Error("Export Application Data to CDG failed : " + ae.Message, ae);
            }
            // The value returned reflects only the XSM send, because it is assigned after the CDG
            // export result.
            string statusPackageString = XMLSerializerUtils.SerializeObject(deviceStatus);
            // Send device status package to XSM
            status =
                CommunicationManager.Instance().SendMessage("XDMHealth",
                                                        statusPackageString);

            if (status)
            {
                // Both timestamps are written in sortable "s" form, yyyy-MM-ddTHH:mm:ss, only
                // after a successful send.
                AppGlobalSettingsUtils.UpdateValue("gs_assetMgrStatusRptLastReceived",
                                                 System.DateTime.Now.ToString("s"));
                AppGlobalSettingsUtils.UpdateValue("gs_assetMgrStatusRptLastSent",
                                                 System.DateTime.Now.ToString("s"));
            }
            else
            {
                Obrefen.CWW.CWWLib.Services.XsmSettingsDataSyncService xsmSettingsService = new Obrefen.CWW.CWWLib.Services.XsmSettingsDataSyncService();
                var logEntryExportManager = new Obrefen.CWW.CWWLib.Logging.LogEntryExport.LogEntryExportManager(xsmSettingsService, DBUtils.DBConn);
                // When the send fails, the package is passed to the log export manager so its log
                // entries can be handled again.
                logEntryExportManager.FailedToSendPackage(deviceStatus);
            }
            return status;
        }

        public static bool SendDiscoverStatusNow(out bool isAnyDiscoveryRunning)
        {
            bool status = false;
            var deviceStatus = GetDiscoveryStatusOnly(out isAnyDiscoveryRunning);
            try
            {
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC &&
                    GlobalSettings.getInstance().gs_EnableCPC)
                {
                    ArrayList arrayItems = new ArrayList();
                    if (deviceStatus != null)
                        arrayItems.Add(deviceStatus);
                    if (arrayItems.Count > 0)
                    {
                        IApplicationDataExportADFF adffExp = ADFFExportFactory.CreateADFFExportLib();
                        status = adffExp.SendDataToADFF(arrayItems);
                    }
                }
            }
            catch (NotSupportedException ae)
            {
                Obrefen.CWW.Discovery.Log.Error("Export Discovery Status to CDG failed : " + ae.Message, ae);
            }
            // The discovery-only package goes to the same "XDMHealth" message type as the full
            // report.
            string statusPackageString = XMLSerializerUtils.SerializeObject(deviceStatus);
            // Send device status package to XSM

            status =
                CommunicationManager.Instance().SendMessage("XDMHealth",
                                                        statusPackageString);
            if (status)
            {
                AppGlobalSettingsUtils.UpdateValue("gs_assetMgrStatusRptLastReceived",
                                                 System.DateTime.Now.ToString("s"));
                AppGlobalSettingsUtils.UpdateValue("gs_assetMgrStatusRptLastSent",
                                                 System.DateTime.Now.ToString("s"));
            }
            else
            {
                Obrefen.CWW.CWWLib.Services.XsmSettingsDataSyncService xsmSettingsService = new Obrefen.CWW.CWWLib.Services.XsmSettingsDataSyncService();
                var logEntryExportManager = new Obrefen.CWW.CWWLib.Logging.LogEntryExport.LogEntryExportManager(xsmSettingsService, DBUtils.DBConn);
                logEntryExportManager.FailedToSendPackage(deviceStatus);
            }
            return status;
        }

        private static void SendComputerAgentInfo()
        {
            // The mode passed in is the inverse of gs_AgentInfoDataMode.
            bool statusComputerAgentInfo = CommunicationManager.Instance().SendMessage("XDMHealth", PrintGovernanceDataTypeLib.GetComputerAgentInfo(!GlobalSettings.getInstance().gs_AgentInfoDataMode));
        }

        /// <summary>
        /// This method is invoked by the ProcessManager class.
        /// It checks the taskName parameter to see if it should export
        /// status information to XSM.
        /// </summary>
        public void wakeUp(string taskName)
        {
            // Nothing is logged or sent while communication is not allowed.
            if (XCGProxyConstants.CanCommunicate)
            {
                CaldaNex.Utilities.ActionLogGroup aLog = new CaldaNex.Utilities.ActionLogGroup();
                aLog.ID = Guid.NewGuid().ToString();
                aLog.Description = LanguageUtil.GetString("SDE_REPORT_APPLICATION_STATUS2");
                aLog.ArrivalTime = aLog.StartTime = DateTime.Now;
                aLog.Status = LanguageUtil.GetString("SDE_PROCESSING");
                aLog.Source = (int)CaldaNex.Utilities.ActionLogSourceType.System;

                // Only the "EXPORT" task triggers a report. Other task names are ignored.
                if (taskName.Equals("EXPORT"))
                {
                    // This action is only logged when performed by this task.
                    aLog.Description = LanguageUtil.GetString("SDE_REPORT_APPLICATION_STATUS2");
                    // The entry is inserted before sending so it shows as processing while the
                    // report is built and sent.
                    ActionLogGroup.Insert(aLog);

                    SendStatusNow();

                    aLog.CompleteTime = DateTime.Now;
                    aLog.Status = LanguageUtil.GetString("SDE_SUCCESS");
                    ActionLogGroup.Update(aLog);
                }
            }
        }
    }
}
