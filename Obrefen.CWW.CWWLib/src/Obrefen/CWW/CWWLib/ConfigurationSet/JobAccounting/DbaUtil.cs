using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting
{
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.Objects.Accounting;
    using Obrefen.CWW.DiscoveryDb.Services;
    using Obrefen.CWW.TalriraDiscoveryConst;
    using Config = Obrefen.CWW.Discovery.ConfigSet;
    using Config_JBA = Obrefen.CWW.Discovery.ConfigSet.JobAccounting;
    using Config_Service = Obrefen.CWW.Discovery.ConfigSet.StandardJobAccountingService;
    using eServiceDetailStatus = Obrefen.CWW.Discovery.eServiceDetailStatus;

    public class DbaUtil
    {
        /// <summary>
        /// Both configurations are returned together, so callers can compare what the database
        /// stores with what the device reports.
        /// </summary>
        public static Config_Service.DeviceHttpConfigurations GetDeviceHttpConfigurationsForDevice(string deviceNameOrIP)
        {
            Config_Service.DeviceHttpConfigurations httpConfigs = new Config_Service.DeviceHttpConfigurations();

            Device deviceBusinessObj = new Device();
            httpConfigs.DbConfig     = deviceBusinessObj.GetHttpConfiguration(deviceNameOrIP);     // read from db
            httpConfigs.DeviceConfig = deviceBusinessObj.GetHttpPortFromDevice(deviceNameOrIP);    // read from deivce

            return httpConfigs;
        }

        // Gets a JbaDeviceSettings that contains all the information necessary to configure JBA.
        // jbaDeviceType    - Device type, Offbox: Long or Short format, any validation attributes will vary between the two.
        // setAccounting    - Set to false if the device does not support accounting (ie. EA printer).
        //                    This will make sure AccountingDeviceServer wont be set.
        // desiredDeviceConfig - DeviceAccountingConfiguration settings.
        public static Config_JBA.JbaDeviceSettings GetAttributesToBeConfiguredOnDevice(Config_JBA.JbaDeviceSettings.JbaDeviceTypeEnum jbaDeviceType, bool setAccounting, DeviceAccountingConf desiredDeviceConfig)
        {
            GlobalSettings gs = GlobalSettings.getInstance();     // Collect the user-defined settings that are stored in the GUI.
            // Get the default JBA settings which are stored in XMLFeatures folder
            Config_JBA.JbaDeviceSettings jbaDeviceSettings = new JbaDeviceDefaultSettingsDB(gs.Dsn).Get();
            jbaDeviceSettings.jbaDeviceType = jbaDeviceType;

            // Part 1 - Offbox Validation Settings
            // If 'true' this could mean XDM is providing validation or a third party server, see below.
            if (desiredDeviceConfig.IsOffboxSupported)
            {
                if (desiredDeviceConfig.OffBoxEnabled == true)
                {
                    jbaDeviceSettings.AuthorizationOffBox = true;	// 244, marks offbox validation

                    string server = "";
                    // Choosing this server wins over another validation server when both flags are
                    // set. The DNS name or IP comes from the GUI global settings.
                    if (desiredDeviceConfig.setThisServerAsValidationServer)
                    {
                        if (desiredDeviceConfig.OffboxServerDnsAddressing)
                        {
                            server = gs.gs_localServerDNSName;
                        }
                        else
                        {
                            server = gs.gs_localServerIPAddress;
                        }
                        jbaDeviceSettings.AuthorizationServer = server;
                    }
                    else if (desiredDeviceConfig.IsOtherValidationServer)
                    {
                        // If the other server is empty, AuthorizationServer keeps whatever the
                        // default settings loaded above held.
                        if (!string.IsNullOrEmpty(desiredDeviceConfig.validationServer))
                            jbaDeviceSettings.AuthorizationServer = desiredDeviceConfig.validationServer;
                    }

                    jbaDeviceSettings.AuthorizationFailurePolicyAcceptJob = desiredDeviceConfig.OffboxValidationFailurePolicyAcceptJob;	// job/device comm  failure status
                }
                else
                {
                    jbaDeviceSettings.AuthorizationOffBox = false;	// offbox validation currently disabled
                    jbaDeviceSettings.RemoveOffBoxSettings();                  // onbox validation enabled
                }
            }
            else
            {
                jbaDeviceSettings.RemoveOffBoxSettings();
                jbaDeviceSettings.RemoveValidationSettings();
            }

            // Part 2 - User Validation Settings

            // Which type of jobs should require validation.
            if (desiredDeviceConfig.ValidateWalkUpUsersOnly == DeviceAccountingConf.ePrintAuthorizationBypass.ValidateWalkupUsersOnly)
            {
                jbaDeviceSettings.PrintAuthorizationBypass = true;     //  37  - true - validate Walkups only
            }
            else if (desiredDeviceConfig.ValidateWalkUpUsersOnly == DeviceAccountingConf.ePrintAuthorizationBypass.ValidateWalkupAndPrintUsers)
            {
                jbaDeviceSettings.PrintAuthorizationBypass = false;    //  37  - false - validate both walkup AND print jobs
            }
            else
            {
                jbaDeviceSettings.RemoveValidationScopeSettings();       //  37         - not supported on that device
            }

            // Accounting settings are removed after validation settings are decided; the order
            // does not matter between these independent removals.
            if (!setAccounting)
            {
                jbaDeviceSettings.RemoveAccountingSettings();
            }

            // If validation server is <none> then 40 will be null and should not be added.
            if (!desiredDeviceConfig.setThisServerAsValidationServer && !desiredDeviceConfig.IsOtherValidationServer)
            {
                jbaDeviceSettings.RemoveOffBoxValidationSettings();
            }

            return jbaDeviceSettings;
        }

        public static DbaDeviceSupport GetDbaSupport(string ipAddress)
        {
            ProtocolSupportedSysObjectIDsService sysobjectIDService = new ProtocolSupportedSysObjectIDsService();
            return sysobjectIDService.GetDbaDeviceSupportByIPAddress(ipAddress);
        }

        public static Config.DeviceInterfaceType GetDbaType(int printerID)
        {
            Device deviceBusinessObj = new Device(GlobalSettings.getInstance());
            return GetDbaType(deviceBusinessObj.GetPrinterIPAddress(printerID));
        }

        /// <summary>
        /// The flags are tested in a fixed order and the first true one wins, so a device reporting
        /// more than one type is treated as Standard JBA before Phaser, EFI or DocuSP. NA means
        /// none matched.
        /// </summary>
        public static Config.DeviceInterfaceType GetDbaType(string ipAddress)
        {
            DbaDeviceSupport dbaDeviceSupport = GetDbaSupport(ipAddress);

            if (dbaDeviceSupport.IsJbaStandardDevice)
            {
                return Config.DeviceInterfaceType.StandardJBA_InterfaceType;
            }
            else if (dbaDeviceSupport.IsPhaserDevice)
            {
                return Config.DeviceInterfaceType.PhaserJBA_InterfaceType;
            }
            else if (dbaDeviceSupport.IsEfiDevice)
            {
                return Config.DeviceInterfaceType.EFI_InterfaceType;
            }
            else if (dbaDeviceSupport.IsDocuSPDevice)
            {
                return Config.DeviceInterfaceType.DocuSP_InterfaceType;
            }

            return Config.DeviceInterfaceType.NA_InterfaceType;
        }

        // Determine if SysObjectID is a JBA=Long/JBA=Short device
        public static Config_JBA.JbaDeviceSettings.JbaDeviceTypeEnum GetJbaDeviceTypeForPrinter(int printerID)
        {
            Config_JBA.JbaDeviceSettings.JbaDeviceTypeEnum jbaDeviceType = Config_JBA.JbaDeviceSettings.JbaDeviceTypeEnum.NotJba;

            GlobalSettings gs = GlobalSettings.getInstance();
            DeviceDB deviceDB = new DeviceDB(gs.Dsn);
            using (IDataReader deviceReader = deviceDB.GetSysObjectIDByPrinterID(printerID))
            {
                if (deviceReader.Read())
                {
                    string sysObjectID = deviceReader["p_sysObjectID"].ToString();
                    // use sysObjectID to determine if the device is a LONG/SHORT device
                    Config.ProtocolSupportedSysObjectIDsDB ppjumpDSN = new Config.ProtocolSupportedSysObjectIDsDB(gs.DiscoDsn);
                    Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs ppjump = ppjumpDSN.GetBySysObjectID(sysObjectID);

                    if (ppjump.JBASupported)
                    {
                        if (ppjump.JBAValidationServerAttributeSyntax == (int)Config.enumJBAValidationServerAttributeSyntax.Long)
                            jbaDeviceType = Config_JBA.JbaDeviceSettings.JbaDeviceTypeEnum.jbaLong;
                        else
                            jbaDeviceType = Config_JBA.JbaDeviceSettings.JbaDeviceTypeEnum.jbaShort;
                    }
                }
            }

            return jbaDeviceType;
        }

        /// <summary>
        /// Only acts when stored config lacks offbox or onbox support. It refreshes both flags from
        /// the protocol table by sysObjectID.
        /// </summary>
        public static void SyncDeviceAccountConfAndProtocolSysObjectID(int printerID)
        {
            GlobalSettings gs = GlobalSettings.getInstance();
            DeviceAccountingConfDB confDB = new DeviceAccountingConfDB(gs.Dsn);
            DeviceAccountingConf deviceAccountingConfig = confDB.GetDeviceAccountingConfByPrinterID(printerID);
            // Either flag being false triggers a lookup. A config that already has both flags true
            // is left alone.
            if (!deviceAccountingConfig.IsOffboxSupported || !deviceAccountingConfig.OnBoxSupported)
            {
                string sysObjectID = string.Empty;
                DeviceDB deviceDB = new DeviceDB(gs.Dsn);
                using (IDataReader deviceReader = deviceDB.GetSysObjectIDByPrinterID(printerID))
                {
                    if (deviceReader.Read())
                    {
                        sysObjectID = deviceReader["p_sysObjectID"].ToString();
                    }
                }

                // No sysObjectID row, or an empty value, leaves the stored config untouched.
                if (!string.IsNullOrEmpty(sysObjectID))
                {
                    Config.ProtocolSupportedSysObjectIDsDB ppjumpDSN = new Config.ProtocolSupportedSysObjectIDsDB(gs.DiscoDsn);
                    Obrefen.CWW.DiscoveryDb.Entities.ProtocolSupportedSysObjectIDs ppjump = ppjumpDSN.GetBySysObjectID(sysObjectID);
                    if (ppjump.JBASupported)
                    {
                        // Writes back only when the table reports at least one of offbox or onbox.
                        // So this sync never stores a config with both turned off.
                        if (ppjump.JBAOffBoxSupported || ppjump.JBAOnBoxSupported)
                        {
                            deviceAccountingConfig.IsOffboxSupported = ppjump.JBAOffBoxSupported;
                            deviceAccountingConfig.OnBoxSupported = ppjump.JBAOnBoxSupported;
                            confDB.SetDeviceAccountingConfByPrinterID(deviceAccountingConfig);
                        }
                    }
                }
            }
        }

        // This is the same logic used in PDA:SetDevicesHTTP.cs.SetupConfigFile() as well as the
        // same logic required on web pages for Device Settings Protocol:Host drop list, Device Accounting #258
        public static DeviceAccountingProtocolSettings EvaluateDeviceAccountingProtocolSettings(string deviceIP, DeviceAccountingConf deviceConfig)
        {
            DeviceAccountingProtocolSettings ret = new DeviceAccountingProtocolSettings();

            ret.useHttps = false;
            // This is the fallback when autodetect finds neither HTTP nor HTTPS enabled: plain
            // http on port 80.
            ret.serverPort = 80;

            if (deviceConfig.CommunicationProtocol == DeviceAccountingConf.eCommunicationProtocolType.Http)
            {
                ret.useHttps = false;
                ret.serverPort = deviceConfig.CommunicationPort;

                return ret;
            }
            else if (deviceConfig.CommunicationProtocol == DeviceAccountingConf.eCommunicationProtocolType.Https)
            {
                ret.useHttps = true;
                ret.serverPort = deviceConfig.CommunicationPort;

                return ret;
            }

            // otherwise autodetect http vs https vs user defined as follows: (same logic as SetDevicesHTTP.cs:SetupConfigFile()):
            Device deviceObj = new Device(GlobalSettings.getInstance());
            Obrefen.CWW.Discovery.Http.HttpConfiguration httpConfig = deviceObj.GetHttpConfiguration(deviceIP);
            // HTTPS is preferred, so a device with both enabled gets useHttps with its HTTPS port.
            if (httpConfig.HttpsEnabled)
            {
                ret.useHttps = true;
                ret.serverPort = httpConfig.httpsPort;

                return ret;
            }
            else if (httpConfig.HttpEnabled)
            {
                ret.useHttps = false;
                ret.serverPort = httpConfig.httpPort;
                return ret;
            }

            // device is not enabled for http or https, leave as initially set above
            return ret;
        }

        public static bool IsXDMPerformingOffBoxValiation()
        {
            GlobalSettings gs = GlobalSettings.getInstance();
            DeviceAccountingConfDB configDB = new DeviceAccountingConfDB(gs.Dsn);
            return (configDB.IsXDMPerformingOffBoxValiation());
        }

        /// <summary>
        /// A device with neither offbox nor onbox support is never capable, whatever its state.
        /// Otherwise only the three JBA_SUPPORTED states count.
        /// </summary>
        public static bool IsJbaCapable(DeviceAccountingConf deviceConfig)
        {
            if (!deviceConfig.IsOffboxSupported && !deviceConfig.OnBoxSupported)
            {
                return false;
            }

            // We want to allow offbox to be set to validate even if phaser id is bad, as phaser id is unknown to XDM server on first launch.
            // If needed, the phaser id would be queried/detected on first launch as the auth server is being configured on the device.
            return ((deviceConfig.state == (int)eServiceDetailStatus.JBA_SUPPORTED_GOOD_PID) ||
                (deviceConfig.state == (int)eServiceDetailStatus.JBA_SUPPORTED_BAD_PID) ||
                (deviceConfig.state == (int)eServiceDetailStatus.JBA_SUPPORTED));
        }

        public static string GetJbaLocalServer()
        {
            GlobalSettings gs = GlobalSettings.getInstance();
            string server;
            if (gs.gs_useDNSForJBAOffboxValidation) server = gs.gs_localServerDNSName;
            else server = gs.gs_localServerIPAddress;

            // Surrounding whitespace and trailing slashes or backslashes are removed. For example,
            // " host/ " becomes "host".
            return (server.Trim()).TrimEnd(new char[] { '/', '\\' });
        }

        /// <summary>
        /// useDns 0 gives the DNS name and 1 gives the IP address. Both 2 and any other value give
        /// an empty string.
        /// </summary>
        public static string GetJbaLocalServer(int useDns)
        {
            GlobalSettings gs = GlobalSettings.getInstance();
            string server = string.Empty;
            if (useDns == 0) server = gs.gs_localServerDNSName;
            else if (useDns == 1) server = gs.gs_localServerIPAddress;
            else if (useDns == 2) server = string.Empty;

            return (server.Trim()).TrimEnd(new char[] { '/', '\\' });
        }

        /// <summary>
        /// States not listed fall through to the SDE_UNKNOWN text set first. All three
        /// JBA_SUPPORTED variants, including a bad PID, display as running.
        /// </summary>
        public static string GetDisplayStringForAccountingState(eServiceDetailStatus eState, LanguageDictionary LangObject, string LangID)
        {
            string accountingState = LangObject.getString(LangID, "SDE_UNKNOWN");
            switch (eState)
            {
                case eServiceDetailStatus.JBA_SUPPORTED:
                case eServiceDetailStatus.JBA_SUPPORTED_BAD_PID:
                case eServiceDetailStatus.JBA_SUPPORTED_GOOD_PID:
                    accountingState = LangObject.getString(LangID, "SDE_RUNNING");
                    break;

                case eServiceDetailStatus.JBA_NOT_SUPPORTED:
                case eServiceDetailStatus.JBA_UNKNOWN:
                    accountingState = LangObject.getString(LangID, "SDE_NOT_CONFIGURED");
                    break;

                case eServiceDetailStatus.ACCT_SUPPORTED:
                case eServiceDetailStatus.ACCT_UNSUPPORTED_USING_DEFAULT:
                case eServiceDetailStatus.ACCT_UNSUPPORTED_VENDOR:
                case eServiceDetailStatus.ACCT_UNSUPPORTED_MODEL:
                case eServiceDetailStatus.ACCT_UNSUPPORTED_VERSION:
                case eServiceDetailStatus.ACCT_UNSUPPORTED_COMPOUND:
                case eServiceDetailStatus.JBA_UNKNOWN_NONDBA_DEVICE:
                case eServiceDetailStatus.JBA_UNKNOWN_DBA_DEVICE:  //548876
                    accountingState = LangObject.getString(LangID, "SDE_NOT_SUPPORTED1");
                    break;
                default:
                    {
                        break;
                    }
            }

            return accountingState;
        }

        /// <summary>
        /// Only NA and NONDBA interface types replace the incoming text. Every other type returns
        /// state unchanged. This looks up the printer's IP and device support on each call.
        /// </summary>
        public static string GetDisplayStringForAccountingStateMore(string state, LanguageDictionary LangObject, string LangID, int printerID)
        {
            string stateAppended = state;
            switch (GetDbaType(printerID))
            {
                case Config.DeviceInterfaceType.NA_InterfaceType:
                    {
                        stateAppended = LangObject.getString(LangID, "SDE_NOT_SUPPORTED1");
                    }
                    break;
                case Config.DeviceInterfaceType.NONDBA_InterfaceType:
                    {
                        stateAppended = LangObject.getString(LangID, "SDE_UNKNOWN");
                    }
                    break;
            }
            return stateAppended;
        }

        public static Hashtable GetUsersAndBillingUnits()
        {
            GlobalSettings gs = GlobalSettings.getInstance();
            Hashtable billingUnitsForUsers = new Hashtable();

            UserBusiness ub = new UserBusiness(gs);
            ArrayList enabledUsers = new ArrayList();

            // If fetching enabled users fails, an empty table is returned, the same as having no
            // users.
            UserBusiness.ReturnCode rc = ub.GetEnabledUsers(ref enabledUsers);
            if (rc == UserBusiness.ReturnCode.Success)
            {
                // Convert to an array so that it can be converted into a List.
                User[] userArray = new User[enabledUsers.Count];
                enabledUsers.CopyTo(userArray);
                billingUnitsForUsers = GetCustomersAndChargebackCodes(new List<User>(userArray), true);
            }

            return billingUnitsForUsers;
        }

        /// <summary>
        /// Uses the caller's list as given, with validation rules applied: unrestricted users
        /// receive every chargeback code.
        /// </summary>
        public static Hashtable GetUsersAndBillingUnits(List<User> users)   // added 587217
        {
            return GetCustomersAndChargebackCodes(users, true);
        }

        /// <summary>
        /// Builds a table keyed by AccountingUserName whose value is an ArrayList of chargeback PIN
        /// strings. An empty user list gives an empty table, and only users that end up with at
        /// least one PIN get an entry.
        /// </summary>
        private static Hashtable GetCustomersAndChargebackCodes(List<User> users, bool forValidation)
        {
            Hashtable customerChargebackCodesForUsers = new Hashtable();
            if (users.Count > 0)
            {
                ArrayList defaultBillingUnits = new ArrayList();
                // The full chargeback code list is loaded once, and only when at least one user is
                // unrestricted. If every user is restricted, each user's assigned codes are read
                // instead and this stays empty.
                if (forValidation && users.Find(u => u.IsChargebackEntryRestricted == false) != null)
                {
                    defaultBillingUnits = new ArrayList(CustomerChargebackCode.GetAllChargebackCodes().ToArray());
                }

                foreach (User user in users)
                {
                    ArrayList pins = new ArrayList();
                    ArrayList userBillingUnits = new ArrayList();
                    // Users without an accounting name are skipped, since they would have no key
                    // in the table.
                    if (String.IsNullOrEmpty(user.AccountingUserName))
                    {
                        continue;
                    }

                    // With forValidation, unrestricted users get every chargeback code, and
                    // restricted users get only the codes assigned to their UserID. Without
                    // forValidation, every user gets only assigned codes.
                    if (forValidation && !user.IsChargebackEntryRestricted)
                        userBillingUnits = defaultBillingUnits;
                    else
                        userBillingUnits = CustomerChargebackCode.GetAllAssignedCustomerChargebackCodes(user.UserID);

                    foreach (CustomerChargebackCode customerChargebackCode in userBillingUnits)
                    {
                        CustomerChargebackCodeData customerChargebackCodeData = null;
                        customerChargebackCode.GetData(out customerChargebackCodeData);
                        // Codes with no data or an empty PIN are dropped, so a user whose codes
                        // all lack PINs adds nothing.
                        if (customerChargebackCodeData != null && !String.IsNullOrEmpty(customerChargebackCodeData.PIN)) pins.Add(customerChargebackCodeData.PIN);
                    }

                    if (pins.Count > 0)
                    {
                        // Several users can share one AccountingUserName. Their PINs are merged
                        // into the first list stored, and a PIN already there is not added twice.
                        // For example, an entry holding A and B, merged with B and C, becomes A,
                        // B, C.
                        if (customerChargebackCodesForUsers.ContainsKey(user.AccountingUserName))
                        {
                            ArrayList existingPins = (ArrayList)customerChargebackCodesForUsers[user.AccountingUserName];

                            foreach (string p in pins)
                            {
                                if (!existingPins.Contains(p)) existingPins.Add(p);
                            }
                        }
                        else
                        {
                            customerChargebackCodesForUsers.Add(user.AccountingUserName, pins);
                        }
                    }
                }
            }

            return customerChargebackCodesForUsers;
        }

        // Get a list of devices that cause failures for each non-dba configuration setting
        public static List<Config.DeviceProperty> GetDbaPropertiesNotSupported_NonDbaDevices(DeviceAccountingConf desiredDeviceConfig, JobAccountingOpts jobAccountingOpts, JobValidationOpts jobValidationOpts)
        {
            List<Config.DeviceProperty> dbaNotSupportedDevice = new List<Config.DeviceProperty>();
            // Print job accounting is flagged when it is requested as enable. Walk-up accounting
            // below is flagged when it is requested as disable.
            if (jobAccountingOpts.PrintJobAccountingEnabled && jobAccountingOpts.PrintJobAccountingValue == (int)DeviceAccountingConf.ePrintJobAccounting.enable)
            {
                dbaNotSupportedDevice.Add(Config.DeviceProperty.PrintJobAccountingEnabled);     // 161, LocalPrintJobAccountingEnabled
            }
            if (jobAccountingOpts.WalkUpJobAccountingEnabled && jobAccountingOpts.WalkUpJobAccountingValue == (int)DeviceAccountingConf.eWalkupJobAccounting.disable)
            {
                dbaNotSupportedDevice.Add(Config.DeviceProperty.WalkupJobAccountingEnabled);       // 162
            }
            if (jobAccountingOpts.StdDeviceProtocolEnabled)
            {
                dbaNotSupportedDevice.Add(Config.DeviceProperty.StdDeviceProtocol);
            }
            if (jobAccountingOpts.DocuSPProtocolEnabled)
            {
                dbaNotSupportedDevice.Add(Config.DeviceProperty.DocuSPProtocol);
            }
            if (jobAccountingOpts.EFIProtocolEnabled)
            {
                dbaNotSupportedDevice.Add(Config.DeviceProperty.EFIProtocol);
            }
            if (jobValidationOpts.ValidationModeEnabled)
            {
                dbaNotSupportedDevice.Add(Config.DeviceProperty.OnOffBoxValidationStatus); // 165, LocalDBA_ValidationStatus
            }
            if (jobValidationOpts.ValidationScopeEnabled)
            {
                dbaNotSupportedDevice.Add(Config.DeviceProperty.ValidationScope);          // 166, LocalDBA_ValidationScope
            }
            if (jobValidationOpts.ValidationServerEnabled) //#328233
            {
                dbaNotSupportedDevice.Add(Config.DeviceProperty.ValidationServer);
            }
            if (jobValidationOpts.CommFailPolicyEnabled)
            {
                dbaNotSupportedDevice.Add(Config.DeviceProperty.CommFailPolicyAcceptJobs);        // 169, LocalDBA_CommFailPolicy
            }
            //  this warning is exclucive to the device capability of jba
            if (jobValidationOpts.DeployUsersToDeviceEnabled)
            {
                dbaNotSupportedDevice.Add(Config.DeviceProperty.DeployUsersToDevice);
            }

            return dbaNotSupportedDevice;
        }

        /// <summary>
        /// Walk-up and validation scope warnings apply only when Phaser accounting is on. The
        /// comm-fail, validation mode and validation server warnings are added whenever those
        /// options are enabled.
        /// </summary>
        public static Config.ConfigSetResults GetDbaPropertiesNotSupported_PhaserDevice(DeviceAccountingConf desiredDeviceConfig, JobAccountingOpts jobAccountingOpts, JobValidationOpts jobValidationOpts)
        {
            Config.ConfigSetResults configSetResults = new Config.ConfigSetResults();
            if (desiredDeviceConfig.PhaserAccountingEnabled && jobAccountingOpts.WalkUpJobAccountingValue == (int)DeviceAccountingConf.eWalkupJobAccounting.disable)
            {
                // Walk-up jobs is not supported by phaser devices. Log warning.
                configSetResults.Add(DevicePropertyHistoryHelper.CreateNotSupportedResult(Config.DeviceProperty.WalkupJobAccountingEnabled, "SDE_NOT_SUPPORTED_BY", "SDE_NOT_SUPPORTED_BY")); // 162
            }
            if (desiredDeviceConfig.PhaserAccountingEnabled && jobValidationOpts.ValidationScopeEnabled)
            {
                configSetResults.Add(DevicePropertyHistoryHelper.CreateNotSupportedResult(Config.DeviceProperty.ValidationScope, "SDE_NOT_SUPPORTED_BY", "SDE_NOT_SUPPORTED_BY")); // 166
            }
            if (jobValidationOpts.CommFailPolicyEnabled)
            {
                configSetResults.Add(DevicePropertyHistoryHelper.CreateNotSupportedResult(Config.DeviceProperty.CommFailPolicyAcceptJobs, "SDE_NOT_SUPPORTED_BY", "SDE_NOT_SUPPORTED_BY"));    // 169
            }
            // The track 61 defines this as a warn-only because Phaser profile should take precedense with XDM pass-thru configuration model.
            if (jobValidationOpts.ValidationModeEnabled)
            {
                configSetResults.Add(DevicePropertyHistoryHelper.CreateNotSupportedResult(Config.DeviceProperty.OnOffBoxValidationStatus, "SDE_NOT_SUPPORTED_BY", "SDE_NOT_SUPPORTED_BY"));     // 165
            }
            // Show the following warning only if validation server is XDM and set to manage validation, that is,
            // default validation server (no other validation server is set).
            if (jobValidationOpts.DeployUsersToDeviceEnabled && !desiredDeviceConfig.OffBoxEnabled)
            {
                configSetResults.Add(DevicePropertyHistoryHelper.CreateNotSupportedResult(Config.DeviceProperty.UserNamesToDevice, "SDE_UNKNOWN", "SDE_UNKNOWN"));    // 198
            }

            if (jobValidationOpts.ValidationServerEnabled) //#328233
            {
                configSetResults.Add(DevicePropertyHistoryHelper.CreateNotSupportedResult(Config.DeviceProperty.ValidationServer, "SDE_NOT_SUPPORTED_BY", "SDE_NOT_SUPPORTED_BY")); //197
            }

            return configSetResults;
        }

        /// <summary>
        /// This has the same shape as the Phaser check, but it is gated by IsEFIDevice and reports
        /// user deployment with SDE_NOT_SUPPORTED_BY.
        /// </summary>
        public static Config.ConfigSetResults GetDbaPropertiesNotSupported_EfiDevice(DeviceAccountingConf desiredDeviceConfig, JobAccountingOpts jobAccountingOpts, JobValidationOpts jobValidationOpts)
        {
            Config.ConfigSetResults configSetResults = new Config.ConfigSetResults();

            if (desiredDeviceConfig.IsEFIDevice && jobAccountingOpts.WalkUpJobAccountingValue == (int)DeviceAccountingConf.eWalkupJobAccounting.disable)
            {
                // Walk-up jobs is not supported by EFI devices. Log warning.
                configSetResults.Add(DevicePropertyHistoryHelper.CreateNotSupportedResult(Config.DeviceProperty.WalkupJobAccountingEnabled, "SDE_NOT_SUPPORTED_BY", "SDE_NOT_SUPPORTED_BY")); // 162
            }
            if (desiredDeviceConfig.IsEFIDevice && jobValidationOpts.ValidationScopeEnabled)
            {
                configSetResults.Add(DevicePropertyHistoryHelper.CreateNotSupportedResult(Config.DeviceProperty.ValidationScope, "SDE_NOT_SUPPORTED_BY", "SDE_NOT_SUPPORTED_BY")); // 166
            }
            if (jobValidationOpts.CommFailPolicyEnabled)
            {
                configSetResults.Add(DevicePropertyHistoryHelper.CreateNotSupportedResult(Config.DeviceProperty.CommFailPolicyAcceptJobs, "SDE_NOT_SUPPORTED_BY", "SDE_NOT_SUPPORTED_BY"));    // 169
            }
            if (jobValidationOpts.ValidationModeEnabled)
            {
                configSetResults.Add(DevicePropertyHistoryHelper.CreateNotSupportedResult(Config.DeviceProperty.OnOffBoxValidationStatus, "SDE_NOT_SUPPORTED_BY", "SDE_NOT_SUPPORTED_BY"));     // 165
            }
            // Show the following warning only if validation server is XDM and set to manage validation, that is,
            // default validation server (no other validation server is set).
            if (jobValidationOpts.DeployUsersToDeviceEnabled && !desiredDeviceConfig.OffBoxEnabled)
            {
                configSetResults.Add(DevicePropertyHistoryHelper.CreateNotSupportedResult(Config.DeviceProperty.UserNamesToDevice, "SDE_NOT_SUPPORTED_BY", "SDE_NOT_SUPPORTED_BY"));    // 198
            }

            if (jobValidationOpts.ValidationServerEnabled) //#328233
            {
                configSetResults.Add(DevicePropertyHistoryHelper.CreateNotSupportedResult(Config.DeviceProperty.ValidationServer, "SDE_NOT_SUPPORTED_BY", "SDE_NOT_SUPPORTED_BY")); //197
            }

            return configSetResults;
        }
    }
}
