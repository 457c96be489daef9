using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.EnterpriseServices;
using System.Linq;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.CWWDB;
using Obrefen.CWW.Discovery.WebProxyService;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting;
using Obrefen.CWW.CWWLib.Objects.Accounting;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.DotNetLib.Print;
using MimeZo.Services.API.Client;
using Obrefen.EIP.CardReader;


namespace Obrefen.CWW.CWWLib
{
    public partial class Device : Obrefen.CWW.CWWLib.Base
    {
        /// <summary>
        /// Read Peripheral Info.
        /// </summary>
        /// <param name="discoveryData"></param>
        /// <param name="PrinterID"></param>
        /// <param name="peripheralstatus"></param>
        public void ReadPeripheralInfo(DiscoveryData discoveryData, int PrinterID, ref int peripheralstatus)
        {
            // The decimal IP is preferred. The IPX address is used only when both the IPX node and
            // the network are present. With neither, no peripheral read happens.
            string devIPaddress = discoveryData.IpAddressDecimal;
            string ipxNetwork = discoveryData.IPXNetwork;
            string ipxNode = discoveryData.IPXAddress;
            //get IP Address
            if (!String.IsNullOrEmpty(discoveryData.IpAddressDecimal))
            {
                devIPaddress = discoveryData.IpAddressDecimal;
            }
            else if (!String.IsNullOrEmpty(ipxNode) && !String.IsNullOrEmpty(ipxNetwork))
            {
                devIPaddress = discoveryData.IPXAddress;
            }

            // Set the Peripheral details
            if (!String.IsNullOrEmpty(devIPaddress))
            {
                int sslEnabledData = 0;
                // HttpsEnabled values of -2, -1 and 0 mean plain HTTP. Any other value, for
                // example 1, selects HTTPS.
                sslEnabledData = discoveryData.HttpsEnabled;
                bool sslEnabled = GetHttpEnabled(sslEnabledData);
                CardReaderInfo(PrinterID, devIPaddress, sslEnabled, ref peripheralstatus);
            }
        }

        public void CardReaderInfo(int PrinterID, string printeripAddress, bool sslEnabled, ref int peripheralstatus)
        {
            try
            {
                CardReaderServiceHelper cardReaderservice = EIPWebProxyFactory.GetCardReaderConfigurationService(printeripAddress, sslEnabled);

                GetPeripheralsInfoResponseType peripInfo = cardReaderservice.GetHardwarePeripheralInfo();

                CardReader getPripheralInfo = new CardReader();
                // The status becomes -1 when the device returned hardware text, and 0 once that
                // text parses to a non-null peripheral list. Otherwise the caller's value is kept.
                if (!String.IsNullOrEmpty(peripInfo.hwInfo))
                    peripheralstatus = -1;
                peripheralsInfo peripherals = getPripheralInfo.DeserialzeCardReader(peripInfo.hwInfo);

                if (peripherals.peripheral != null)
                    peripheralstatus = 0;

                // The parsed peripherals are stored whatever status was set above. Any failure in
                // the call chain is only logged at Info level.
                PeripheralDB objRecord = new PeripheralDB(GS.Dsn);
                objRecord.AddPeripheralDetails(PrinterID, peripherals);
            }
            catch (Exception ex)
            {
                Log.Info(String.Format("Device Card Info failed: {0}", ex.Message), this);
            }
        }
        private bool GetHttpEnabled(int dataHttpsEnabled)
        {
            bool sslEnabled = false;
            switch (dataHttpsEnabled)
            {
                case -2:
                    sslEnabled = false;
                    break;
                case -1:
                case 0:
                    sslEnabled = false;
                    break;
                default:
                    {
                        sslEnabled = true;
                        break;
                    }
            }

            return sslEnabled;
        }
        private void SetMediaPath(int printerID, string iPv4, CommunicationSystem comm)
        {
            // This is gated by the application capability, and it only fills a record that does
            // not exist yet. An existing media-path row is never updated here.
            if (!AppCapabilities.SupportsMediaPathTableToDB)
                return;

            if (printerID > 0)
            {
                Obrefen.DeviceManagement.Data.Devices.PrinterMediaPath mediaPath = Obrefen.DeviceManagement.Data.Devices.PrinterMediaPath.GetByPrinterID(printerID);

                if (mediaPath.IsNew)
                {
                    if (!String.IsNullOrEmpty(iPv4))
                    {
                        Obrefen.CWW.Discovery.ConfigSet.PrinterDefaultService service = new PrinterDefaultService(iPv4, comm);
                        if (service.MediaPathService.MediaPathCollectionIsSupported)
                        {
                            // Each path type seen sets its flag once. Types outside the five
                            // listed leave every flag untouched.
                            foreach (Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.MediaPath mp in service.MediaPathService.MediaPathCollection.Values)
                            {
                                switch (mp.PrtMediaPathType)
                                {
                                    case Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.MediaPath.PrtMediaPathTypeType.prtDuplexLongEdgeBinding:
                                        mediaPath.LongEdgeBindingDuplexSupported = true;
                                        break;
                                    case Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.MediaPath.PrtMediaPathTypeType.prtDuplexShortEdgeBinding:
                                        mediaPath.ShortEdgeBindingDuplexSupported = true;
                                        break;
                                    case Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.MediaPath.PrtMediaPathTypeType.prtSimplex:
                                        mediaPath.SimplexSupported = true;
                                        break;
                                    case Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.MediaPath.PrtMediaPathTypeType.prtOtherMediaPath:
                                        mediaPath.Other = true;
                                        break;
                                    case Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.MediaPath.PrtMediaPathTypeType.prtUnknownMediaPath:
                                        mediaPath.Unknown = true;
                                        break;
                                }
                            }
                            // The new row is saved only when the device reports a media-path
                            // collection. With no IPv4 address or no support, nothing is written.
                            mediaPath.PrinterMediaPathID = Guid.NewGuid();
                            mediaPath.PrinterID = printerID;
                            mediaPath.Save();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fetch the DBASetup for the Device.
        /// </summary>
        public bool ImportOneDeviceDBASetup(ImportDeviceInfo deviceInfo, CommunicationSystem comm)
        {
            Logger.logInfo("Device.ImportOneDeviceDBASetup enter; deviceInfo.IPAddress=" + (deviceInfo == null ? "null" : deviceInfo.IPAddress) + ".", Verbosity.Level4);
            VerboseLogger.logVerboseInfo(string.Format("Device -> ImportOneDeviceDBASetup - Started ImportOneDeviceDBASetup for Printer ip - {0} ", deviceInfo == null ? "null" : deviceInfo.IPAddress), logSource);
            // A PrinterID of 0 is allowed through. Only a negative ID or a null deviceInfo returns
            // false.
            if (deviceInfo == null || deviceInfo.PrinterID < 0) return false;

            JbaDeviceSettings devSettings = null;

            try
            {
                DeviceAccountingConfDB devAccountiingConfDB = new DeviceAccountingConfDB(Dsn);
                DeviceAccountingConf devAccountiingConf = devAccountiingConfDB.GetDeviceAccountingConfByPrinterID(
                    deviceInfo.PrinterID);

                VerboseLogger.logVerboseInfo(string.Format("Device -> ImportOneDeviceDBASetup - Completed GetDeviceAccountingConfByPrinterID for Printer ID - {0} ", deviceInfo == null ? 0 : deviceInfo.PrinterID), logSource);

                // Statuses -1, 0, 1, 2, 4, 8, 16, 32 and 64 are all stored as state 0. Any other
                // value, such as 3 or 128, is copied through unchanged.
                if (deviceInfo.JbaConfiguredStatus == -1 ||
                    deviceInfo.JbaConfiguredStatus == 0 ||
                    deviceInfo.JbaConfiguredStatus == 1 ||
                    deviceInfo.JbaConfiguredStatus == 2 ||
                    deviceInfo.JbaConfiguredStatus == 4 ||
                    deviceInfo.JbaConfiguredStatus == 8 ||
                    deviceInfo.JbaConfiguredStatus == 16 ||
                    deviceInfo.JbaConfiguredStatus == 32 ||
                    deviceInfo.JbaConfiguredStatus == 64)
                {
                    devAccountiingConf.state = 0;
                }
                else
                {
                    devAccountiingConf.state = deviceInfo.JbaConfiguredStatus;
                }
                devAccountiingConf.printerID = deviceInfo.PrinterID;
                ProtocolSupportedSysObjectIDsDB auxDeviceLookup = new ProtocolSupportedSysObjectIDsDB(DiscoDsn);
                // The capability row is looked up by SysObjectID in the discovery database and is
                // read without a null check below.
                ProtocolSupportedSysObjectIDs deviceCapabilities = auxDeviceLookup.GetBySysObjectID(deviceInfo.SysObjectID);

                DeviceAccountingProtocolSettings protocolSettings = DbaUtil.EvaluateDeviceAccountingProtocolSettings(deviceInfo.IPAddress, devAccountiingConf);
                JbaDeviceSettings.JbaDeviceTypeEnum jbaDeviceType = DbaUtil.GetJbaDeviceTypeForPrinter(devAccountiingConf.printerID);
                StandardJobAccountingService jbaService = new StandardJobAccountingService(deviceInfo.IPAddress, jbaDeviceType, protocolSettings.useHttps, protocolSettings.serverPort, DbaUtil.GetDeviceHttpConfigurationsForDevice);

                // Without CWWPro, any print or walk-up type other than "required" is reduced to
                // None before the device is examined.
                if (!CWWPro)
                {
                    if (devAccountiingConf.PrintActype != DeviceAccountingConf.ePrintAccouningType.AuthenticatedAccountingRequired)
                    {
                        devAccountiingConf.PrintActype = DeviceAccountingConf.ePrintAccouningType.None;
                    }
                    if (devAccountiingConf.WalkupType != DeviceAccountingConf.eWalkupAccountingType.Required)
                    {
                        devAccountiingConf.WalkupType = DeviceAccountingConf.eWalkupAccountingType.None;
                    }
                }
                devAccountiingConf.OnBoxSupported = deviceCapabilities.JBAOnBoxSupported;
                // The off-box capability is captured here because the EFI branch below overwrites
                // IsOffboxSupported. The other non-manual branches restore it from this value.
                bool wasOffBoxSupported = deviceCapabilities.JBAOffBoxSupported;
                devAccountiingConf.IsOffboxSupported = deviceCapabilities.JBAOffBoxSupported;

                // The device counts as already capable when DbaUtil says so. Otherwise a device
                // that supports JBA in JBA retrieve mode is queried over HTTP further down.
                bool doManualDBASetup = DbaUtil.IsJbaCapable(devAccountiingConf);
                if (!doManualDBASetup && deviceCapabilities.JBASupported && deviceCapabilities.PhaserAccountingDataRetrieveMode == (int)enumPhaserAccountingDataRetrieveMode.JBA)
                {
                    //Unable to tell if Registered, still lets do a manual DBA Setup just to make sure nothing is wrong.
                    devSettings = jbaService.GetConfigAttributes();
                    // A non-null reply from the device is enough to run the manual setup below and
                    // to set state 524288. A null reply sets state 1024 and skips the manual
                    // setup.
                    if (devSettings != null)
                    {
                        doManualDBASetup = true;
                        devAccountiingConf.state = 524288;
                    }
                    else
                    {
                        //Client is either not supporting HTTP or the HTTP Client is not healthy.
                        devAccountiingConf.state = 1024;
                    }
                }
                if (doManualDBASetup && deviceCapabilities.JBASupported)
                {
                    // This reuses the attributes fetched above when they exist, so the device is
                    // queried at most once per import.
                    if (devSettings == null)
                        devSettings = jbaService.GetConfigAttributes();
                    if (devSettings != null)
                    {
                        //It is JBA-Capable and supports HTTP.
                        //Just do the casual manual updates of DBA state based on the current values on the devices.

                        // Need this attribute for other configurations to work,  so keep track of it in our device DB object
                        devAccountiingConf.IsOffboxSupported = deviceCapabilities.JBAOffBoxSupported;
                        devAccountiingConf.OffBoxEnabled = devSettings.AuthorizationOffBox;

                        devAccountiingConf.OnBoxSupported = deviceCapabilities.JBAOnBoxSupported;
                        if (devAccountiingConf.IsOffboxSupported)
                        {
                            devAccountiingConf.validationServer = devSettings.AuthorizationServer;
                            devAccountiingConf.OffboxValidationFailurePolicyAcceptJob = devSettings.AuthorizationFailurePolicyAcceptJob;

                            devAccountiingConf.setThisServerAsValidationServer = false;

                            // The validation server is matched against the local DNS name first,
                            // then the local IP address. Only an exact match after trimming marks
                            // this server as the validation server. The DNS flag records which
                            // form matched.
                            if (devAccountiingConf.validationServer.Trim().ToString().Equals(GS.gs_localServerDNSName))
                            {
                                devAccountiingConf.OffboxServerDnsAddressing = true;
                                devAccountiingConf.setThisServerAsValidationServer = true;
                            }
                            else if (devAccountiingConf.validationServer.Trim().ToString().Equals(GS.gs_localServerIPAddress))
                            {
                                devAccountiingConf.OffboxServerDnsAddressing = false;
                                devAccountiingConf.setThisServerAsValidationServer = true;
                            }
                        }
                        if (deviceCapabilities.JBAOnBoxSupported || deviceCapabilities.JBAOffBoxSupported)
                        {
                            if (devSettings != null && devSettings.IsPrintAuthorizationBypassSupported())
                            {
                                //Only available in products with JBA Delta-4 Service Pack enhancements.			
                                if (devSettings.PrintAuthorizationBypass)
                                    devAccountiingConf.ValidateWalkUpUsersOnly = DeviceAccountingConf.ePrintAuthorizationBypass.ValidateWalkupUsersOnly;
                                else
                                    devAccountiingConf.ValidateWalkUpUsersOnly = DeviceAccountingConf.ePrintAuthorizationBypass.ValidateWalkupAndPrintUsers;
                            }
                            else
                            {
                                devAccountiingConf.ValidateWalkUpUsersOnly = DeviceAccountingConf.ePrintAuthorizationBypass.NotSupported;
                            }
                        }
                        // This applies to an off-box-only device whose off-box authorization is
                        // off. It is switched on locally and pushed to the device. A failed push
                        // is logged, and the conf is still saved with OffBoxEnabled true.
                        if (!deviceCapabilities.JBAOnBoxSupported && deviceCapabilities.JBAOffBoxSupported && !devAccountiingConf.OffBoxEnabled)
                        {
                            //OffBox device with OffBox disabled; i.e. OnBox Simulator
                            //Enable the OffBox Authorization.
                            devAccountiingConf.OffBoxEnabled = true;

                            JbaDeviceSettings devSettingsToSet = DbaUtil.GetAttributesToBeConfiguredOnDevice(jbaDeviceType, true, devAccountiingConf);
                            if (!jbaService.InitializeDevice(true, devSettingsToSet, false))
                            {
                                ErrorLog errorLog = ErrorLog.getInstance();
                                errorLog.logError("Device.ImportOneDeviceDBASetup");
                            }
                        }
                    }
                }
                else if (deviceCapabilities.JBASupported && deviceCapabilities.PhaserAccountingDataRetrieveMode != (int)enumPhaserAccountingDataRetrieveMode.JBA)
                {
                    //JBA Capable but csn't store accounting data. Phases 6.1+
                    devAccountiingConf.IsOffboxSupported = wasOffBoxSupported;
                    devAccountiingConf.PhaserAccountingEnabled = true;
                    devAccountiingConf.state = 524288;
                }
                else
                {
                    devAccountiingConf.IsOffboxSupported = wasOffBoxSupported;

                    if (deviceCapabilities.IsEFIDevice)
                    {
                        devAccountiingConf.IsEFIDevice = true;
                        devAccountiingConf.IsOffboxSupported = true;
                        devAccountiingConf.state = 524288;
                    }
                    else if (deviceCapabilities.IsDocuSPDevice)
                    {
                        devAccountiingConf.IsDocuSPDevice = true;
                        devAccountiingConf.state = 524288;

                        // A DocuSP device that also answers as CREO is stored as CREO only. The
                        // two flags are never both set here.
                        if (IsCreoDevice(deviceInfo.IPAddress))
                        {
                            devAccountiingConf.IsDocuSPDevice = false;
                            devAccountiingConf.IsCREODevice = true;
                            devAccountiingConf.state = 524288;
                        }
                    }
                    else
                    {
                        if (IsCreoDevice(deviceInfo.IPAddress))
                        {
                            devAccountiingConf.IsCREODevice = true;
                            devAccountiingConf.state = 524288;
                        }
                        else  // Really a Classic Device
                        {
                            // A classic device cannot keep a "required" setting. Print accounting
                            // drops to Optional under CWWPro and to None otherwise, and walk-up
                            // drops to None.
                            if (devAccountiingConf.PrintActype == DeviceAccountingConf.ePrintAccouningType.AuthenticatedAccountingRequired)
                            {
                                if (CWWPro)
                                    devAccountiingConf.PrintActype = DeviceAccountingConf.ePrintAccouningType.AuthenticatedAccountingOptional;
                                else
                                    devAccountiingConf.PrintActype = DeviceAccountingConf.ePrintAccouningType.None;
                            }
                            if (devAccountiingConf.WalkupType == DeviceAccountingConf.eWalkupAccountingType.Required)
                            {
                                devAccountiingConf.WalkupType = DeviceAccountingConf.eWalkupAccountingType.None;
                            }
                        }

                    }
                    // Without CWWPro, EFI, DocuSP and CREO devices end with state 0. This
                    // overrides the 524288 set in the branches above.
                    if (!CWWPro && (devAccountiingConf.IsDocuSPDevice || devAccountiingConf.IsEFIDevice || devAccountiingConf.IsCREODevice))
                    {
                        devAccountiingConf.state = 0;
                    }
                }
                // Prompt options are fetched in their own try block. A failure here only leaves
                // the prompt fields unchanged and does not stop the save below.
                try
                {
                    JobAccountingService jobAccountingService = new JobAccountingService(deviceInfo.IPAddress, comm);
                    JobAccountingSettings jaSettings = jobAccountingService.GetUserAccountingPromptOptions();
                    VerboseLogger.logVerboseInfo(String.Format("Device -> ImportOneDeviceDBASetup - Completed GetUserAccountingPromptOptions "), logSource);
                    // Populate the User Activity prompt Settings
                    devAccountiingConf.UserActPromptCopyType = jaSettings.UserActPromptCopyValue;
                    devAccountiingConf.UserActPromptPrintType = jaSettings.UserActPromptPrintValue;
                    devAccountiingConf.UserActPromptScanType = jaSettings.UserActPromptScanValue;
                    devAccountiingConf.UserActPromptFaxType = jaSettings.UserActPromptFaxValue;
                    devAccountiingConf.UserActPromptDisplayPrompt1 = jaSettings.UserActDisplayPrompt1Value;
                    devAccountiingConf.UserActPromptLabel1 = jaSettings.UserActDisplayPrompt1LabelValue;
                    devAccountiingConf.UserActPromptDefaultValue1 = jaSettings.UserActDisplayPrompt1DefaultValueValue;
                    devAccountiingConf.UserActPromptMaskEntries1 = jaSettings.UserActDisplayPrompt1MaskValue;
                    devAccountiingConf.UserActPromptDisplayPrompt2 = jaSettings.UserActDisplayPrompt2Value;
                    devAccountiingConf.UserActPromptLabel2 = jaSettings.UserActDisplayPrompt2LabelValue;
                    devAccountiingConf.UserActPromptDefaultValue2 = jaSettings.UserActDisplayPrompt2DefaultValueValue;
                    devAccountiingConf.UserActPromptMaskEntries2 = jaSettings.UserActDisplayPrompt2MaskValue;
                }
                catch (Exception ex)
                {
                    // Catch any EIP Service Exception, its fine if the services are not available, but we want to log it.
                    Log.Info(String.Format("Device: {0} \nService: {1} \nMessage: {2}", deviceInfo.IPAddress, "(CWW) JobAccountingService.GetUserAccountingPromptOptions", ex.Message), this);
                }
                // The conf is written back even when the device gave no JBA attributes, so
                // capability flags and state are always persisted once the lookups succeed.
                devAccountiingConfDB.SetDeviceAccountingConfByPrinterID(devAccountiingConf);
                VerboseLogger.logVerboseInfo(String.Format("Device -> ImportOneDeviceDBASetup - Completed SetDeviceAccountingConfByPrinterID for printer ID - {0} ", devAccountiingConf == null ? 0 : devAccountiingConf.printerID), logSource);
            }
            catch (Exception ex)
            {
                // Catch any EIP Service Exception, its fine if the services are not available, but we want to log it.                 
                Log.Info(String.Format("Device: {0} \nService: {1} \nMessage: {2}", deviceInfo.IPAddress, "(CWW) JobAccountingService.GetUserAccountingPromptOptions", ex.Message), this);
            }
            Logger.logInfo("Device -> ImportOneDeviceDBASetup - Device.ImportOneDeviceDBASetup exit; deviceInfo.IPAddress=" + deviceInfo.IPAddress + ".", Verbosity.Level4);

            // This returns true even when an exception was caught and logged. False comes only
            // from a null deviceInfo or a negative PrinterID.
            return true;
        }
        public long doPendingDiscDevices(IDataReader dReader, bool blManagedQueues, XrxDiscoveryConst.E_DiscoveryType discoveryType)
        {
            // Total number of DB entries updated 
            long dbEntryCount = 0;
            PrintQueueLogonAs objPQ = new PrintQueueLogonAs();
            PrintErrorType printErrorType;
            ArrayList arPrintersToDiscover = new ArrayList();
            Hashtable htPQs = new Hashtable();
            TShoot ts = new TShoot(GS);
            DeviceDB ddb = new DeviceDB(GS.Dsn);
            QueueDB qdb = new QueueDB(GS.Dsn);
            ArrayList queueID_arr = new ArrayList();
            string debugHeader = "\nDevice.cs: doPendingDiscDevices(): ";
            UserCredentialsDB userCredDB = new UserCredentialsDB(GS.Dsn);
            // Need to create a hash with uniqueComputerName as key and list of queue names associated with the computer
            // as value for each entry in the hashtable.
            Hashtable perCompQueuesHash = new Hashtable();
            Hashtable perCompAuthInfo = new Hashtable();

            // Each row is sorted by address. Rows with an IP are queued for discovery directly.
            // Other rows are grouped under their print server by UNC path "\\server\queue",
            // falling back to the share name when the queue name is empty.
            while (dReader.Read())
            {
                QInfo qinfo = new QInfo();
                int iQueueID = getDBInt32(dReader, "q_queueID");
                qinfo.ipAddress = getDBString(dReader, "q_ipAddress");
                qinfo.queueName = getDBString(dReader, "q_queueName");
                qinfo.shareName = getDBString(dReader, "q_shareName");
                qinfo.printerID = 0;
                qinfo.updateQueueInfo = false;
                // If the ip address is null then we need open a connection to the
                // print server and call ManagedPQ.Initialize()
                if (!Common.isIPAddress(qinfo.ipAddress))
                {
                    string uncPathName = "";
                    string printServerName = getDBStringEmpty(dReader, "c_Name");
                    uncPathName = "\\\\" + printServerName + "\\";
                    if (qinfo.queueName != null && qinfo.queueName.Length > 0)
                        uncPathName += qinfo.queueName;
                    else
                        uncPathName += qinfo.shareName;
                    
                    //Add the unc path for the key in hashtable perCompQueuesHash    
                    if (!perCompQueuesHash.ContainsKey(printServerName))
                    {
                        ArrayList printerQueues = new ArrayList();
                        printerQueues.Add(uncPathName);
                        perCompQueuesHash.Add(printServerName, printerQueues);
                    }
                    else
                    {
                        ((ArrayList)perCompQueuesHash[printServerName]).Add(uncPathName);
                    }

                    //Add the unc path as key and the queue ID as value to the hash table
                    if(!perCompAuthInfo.Contains(uncPathName))
                        perCompAuthInfo.Add(uncPathName , iQueueID);
                    else
                        perCompAuthInfo[uncPathName] = iQueueID;
                }
                else
                {
                    qinfo.updateQueueInfo = false;
                    arPrintersToDiscover.Add(qinfo.ipAddress);
                }
            }

            // The reader is closed before any network work so the connection is not held during
            // print-server calls.
            dReader.Close();

            printErrorType = PrintErrorType.Success;
            ComputersDB CDB = new ComputersDB(GS.Dsn);

            foreach (DictionaryEntry computerQueues in perCompQueuesHash)
            {
                // For each computer in the perCompQueues
                //      a) get the auth info from usercredentials table for the computer (and domain if any)
                //      b) for each queue in the list, compute/ establish auth and initialize      

                string strPrintServerName = (string)computerQueues.Key;
                ArrayList listQueues = (ArrayList)computerQueues.Value;
                bool usePrintServer = false;

                // Check if the entry is for printserver or print queue for the subsequent service call to initialize the device
                if (Obrefen.CWW.CWWLib.Common.IsValidIPAddressOctets(strPrintServerName))
                {
                        usePrintServer = true;
                }
                else
                    usePrintServer = false;

                // domainID is -1 when the computer is unknown. Credentials are then requested for
                // -1.
                int domainID = CDB.getDomainIDByComputerID(CDB.getComputerIDByName(strPrintServerName));
                // for a specific computer, domainID will be either -1 or >=0. -1 indicates that the computer name
                // doesn't exist in the db while >=0 will be valid.
                Obrefen.CWW.Discovery.CWWDB.UserCredentialsInfo authCredentials = userCredDB.GetUserCredentials(domainID, 0);

                // printAccessErrorType is declared per server, so each server starts from Success
                // before its connection is checked.
                PrintErrorType printAccessErrorType = PrintErrorType.Success;
                //Got print server access
                if (authCredentials.AuthType == Obrefen.CWW.Discovery.CWWDB.AuthTypesEnum.Explicit)
                {
                    printAccessErrorType = objPQ.EstablishConnectionWithRemoteMachine(strPrintServerName, usePrintServer, authCredentials.UserDomain, authCredentials.UserName, authCredentials.UserPasswd);
                }
                
                try
                {
                    foreach (string queueName in listQueues)
                    {
                        // if there is no auth available, go with PrintQueue.Initialize ()
                        if (printAccessErrorType == PrintErrorType.Success)
                        {
                            if (authCredentials.AuthType == Obrefen.CWW.Discovery.CWWDB.AuthTypesEnum.Explicit)
                                printErrorType = objPQ.InitializeFromUNC_Managed(queueName);
                            else
                            {
                                bool bAcceptLocalOnly = false;
                                if (GS.gs_ProductType == ConstantsCode.ProductTypeEnum.Library)
                                    bAcceptLocalOnly = true;
                                try
                                {
                                    printErrorType = objPQ.InitializeFromUNC(null, queueName, bAcceptLocalOnly, true);
                                }
                                catch (Exception ex)
                                {
                                    ErrorLog.getInstance().logError("objPQ.InitializeFromUNC:\n" + ex.ToString());
                                    htPQs.Add((int)perCompAuthInfo[queueName], new QInfo());
                                    continue;
                                }
                            }
                        }
                        else
                            printErrorType = printAccessErrorType;

                        // The QInfo for a failed queue keeps printerID 0, so the final pass marks
                        // it unsupported or network-unsupported.
                        QInfo qinfo = new QInfo();
                        if (printErrorType == PrintErrorType.Success)
                        {
                            qinfo.ipAddress = objPQ.IPAddress;
                            qinfo.queueName = objPQ.QueueName;
                            qinfo.shareName = objPQ.ShareName;
                            qinfo.driverName = objPQ.DriverName;
                            qinfo.comment = objPQ.Comment;
                            qinfo.location = objPQ.Location;
                            qinfo.networkAddress = objPQ.NetworkAddress;
                            qinfo.portMonitorName = objPQ.PortMonitorName;
                            qinfo.portName = objPQ.PortName;
                            qinfo.portType = (int)objPQ.PortType;
                            qinfo.shared = objPQ.Shared;
                            qinfo.status = objPQ.Status;
                            qinfo.queueStatusStringID = ts.getQueueStatusStringID((int)qinfo.status);
                            qinfo.updateQueueInfo = true;

                            // With no IP on the queue, the printer is resolved from port, driver
                            // and server details. Without CWWPro, a no-walk-up result queues the
                            // row for deletion and skips the update map.
                            if (qinfo.ipAddress == null || qinfo.ipAddress.Length < 1)
                            {
                                qinfo.printerID = Common.GetQueuePrinterIDFromQueueInfo(GS, strPrintServerName,
                                    qinfo.ipAddress, qinfo.networkAddress, (PortType)qinfo.portType, qinfo.portName,
                                    qinfo.portMonitorName, qinfo.driverName, printErrorType);

                                //If printerID is 8 and routing option is walkup then delete this queue from the database. The capability lookup will have resulted in a DNW.
                                if (!CWWPro && qinfo.printerID == ConstantsCode.PrinterIDEnum.PRINTER_ID_NO_WALKUP)
                                {
                                    queueID_arr.Add(perCompAuthInfo[queueName]);
                                    continue;
                                }
                            }
                            else
                            {
                                // "Accounting Unsupported" printers sometimes go to their
                                // ipaddress when accessing the printer.  This causes us to 
                                // update the restart as a network printer when it is really
                                // an accounting unsupported printer
                                qinfo.printerID = ddb.getPrinterIDByIPAddress(qinfo.ipAddress);
                            }

                            if (qinfo.printerID <= 0)
                            {
                                // A printer that is not yet known is queued for discovery by its
                                // IP. A host name is resolved through DNS and only the first
                                // address is used. That address also replaces the host name stored
                                // on the queue.
                                if (Obrefen.CWW.CWWLib.Common.isIPAddress(qinfo.ipAddress))
                                {
                                    arPrintersToDiscover.Add(qinfo.ipAddress);
                                }
                                else if (!String.IsNullOrEmpty(qinfo.ipAddress))
                                {
                                    try
                                    {
                                        System.Net.IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(qinfo.ipAddress);
                                        if (hostEntry.AddressList.Length > 0 && hostEntry.AddressList[0] != null)
                                        {
                                            arPrintersToDiscover.Add(hostEntry.AddressList[0].ToString());
                                            qinfo.ipAddress = hostEntry.AddressList[0].ToString();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorLog.getInstance().logInfo(ex.Message);
                                    }
                                }
                                else
                                {
                                    if (Verbose)
                                    {
                                        ErrorLog.getInstance().logInfo(
                                            debugHeader +
                                            "Could not obtain printer IP address from queue.  UNC=" + queueName +
                                            "\nIP=" + qinfo.ipAddress);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Access denied is recorded as queue status only when the server
                            // connection failed with that error, not when only the queue
                            // initialization failed.
                            if (printAccessErrorType == PrintErrorType.AccessDeniedException)
                            {
                                qinfo.status = QueueStatusType.AccessDenied;
                                qinfo.queueStatusStringID = ts.getQueueStatusStringID((int)qinfo.status);
                                qinfo.updateQueueStatus = true;
                            }
                        }
                        // Hashtable.Add throws on a duplicate queue ID. The catch below then ends
                        // the rest of this server's queues, but the connection is still cancelled.
                        htPQs.Add((int)perCompAuthInfo[queueName], qinfo);
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog.getInstance().logWarning(ex.ToString());
                }
                //Dont cancel the session in between the for loop for successive queue name
                objPQ.CancelPrintServerConnection(strPrintServerName);
            }

            // For Classic Installs, we want to delete DNW devices and queues from the DB.
            if (!CWWPro)
            {
                // The deletions run only after every server has been processed, so queue IDs
                // gathered across servers are removed together.
                for (int i = 0; i < queueID_arr.Count; i++)
                {
                    qdb.deleteQueueByQueueID((int)queueID_arr[i]);
                }
            }

            //Searching for Printers (1 of 1)
            if (arPrintersToDiscover.Count > 0)
            {
                IDiscovery objDisc = Common.getDiscovery();
                // Discovery runs synchronously for each address before queue rows are written.
                // This lets the final pass see newly found IPs in the discovery database. An
                // address can be discovered more than once if it appears twice in the list.
                foreach (string strIP in arPrintersToDiscover)
                {
                    DiscoveryStatisticsDisc discStat;
                    E_AddDeviceStatus discoverResult;
                    int nNormalizedDiscoveryPriority;
                    objDisc.AddDeviceSyncViaSnmpV1V2(strIP, null, null, discoveryType, out discStat, out discoverResult, out nNormalizedDiscoveryPriority);
                }
            }

            DiscoDB dDB = new DiscoDB(GS.DiscoDsn);

            foreach (int qID in htPQs.Keys)
            {
                QInfo qinfo = (QInfo)htPQs[qID];
                // A still-unresolved queue whose IP is in the discovery database is marked
                // unsupported. One with no IP, or an unknown IP, is marked network-unsupported.
                if (qinfo.printerID <= 0)
                {
                    if (qinfo.ipAddress != null && qinfo.ipAddress.Length > 0 && dDB.ipExists(qinfo.ipAddress))
                    {
                        qinfo.printerID = ConstantsCode.PrinterIDEnum.PRINTER_ID_UNSUPPORTED;
                    }
                    else
                    {
                        qinfo.printerID = ConstantsCode.PrinterIDEnum.PRINTER_ID_NETWORK_UNSUPPORTED;
                    }
                }

                RecordUpdater ru = null;
                ru = new RecordUpdater(qID, "queue", Dsn, "q_queueID");
                DataRow drQueue = ru.Row;
                // Only rows that still exist are counted. The return value is the number of queue
                // rows written, which excludes deleted no-walk-up queues.
                if (drQueue != null)
                {
                    dbEntryCount++;
                    drQueue["q_printerID"] = qinfo.printerID;

                    // Queue info is applied after status, so a successful read overwrites the
                    // status fields with the live status.
                    if (qinfo.updateQueueStatus)
                    {
                        drQueue["q_statusID"] = qinfo.status;
                        drQueue["q_statusStringID"] = qinfo.queueStatusStringID;
                    }

                    if (qinfo.updateQueueInfo)
                    {
                        drQueue["q_queueName"] = qinfo.queueName;
                        drQueue["q_shareName"] = qinfo.shareName;
                        drQueue["q_shared"] = qinfo.shared;
                        drQueue["q_statusID"] = qinfo.status;
                        drQueue["q_statusStringID"] = qinfo.queueStatusStringID;
                        drQueue["q_lastCommAttempt"] = DateTime.Now;
                        drQueue["q_lastComm"] = DateTime.Now;
                        drQueue["q_location"] = qinfo.location;
                        drQueue["q_driverName"] = qinfo.driverName;
                        drQueue["q_portName"] = qinfo.portName;
                        drQueue["q_portType"] = qinfo.portType;
                        drQueue["q_networkAddress"] = qinfo.networkAddress;
                        drQueue["q_ipAddress"] = qinfo.ipAddress;
                        drQueue["q_portMonitorName"] = qinfo.portMonitorName;
                    }

                    ru.Update();
                }
            }

            return dbEntryCount;
        }

        public void discoverPendingDiscDevices(XrxDiscoveryConst.E_DiscoveryType discoveryType)
        {
            long lngCount = 0;
            QueueDB qdb = new QueueDB(GS.Dsn);

            // Only queues waiting on discovery are read. The reader is disposed even if processing
            // throws.
            using (IDataReader dReader = qdb.getByPrinterID(((int)(ConstantsCode.PrinterIDEnum.PRINTER_DISCOVERABLE_PENDING))))
            {
                lngCount = doPendingDiscDevices(dReader, true, discoveryType);
            }


            // Queue-to-printer mapping reruns only when at least one queue row was written.
            if (lngCount > 0)
            {
                Obrefen.CWW.CWWLib.Queue Q = new Obrefen.CWW.CWWLib.Queue(GS);
                Q.mapQueuesToPrinters(true, -1, discoveryType);  // need to forward the discoveryType parameter.
                Q = null;
            }
        }
    }
}
