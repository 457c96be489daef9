using System;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Printer2 = Obrefen.DeviceManagement.Data.Devices.Printer2;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    public partial class SecurityManager
    {
        /// <summary>
        /// Disable services on given printer using given printer authentication methodology
        /// </summary>
        /// <param name="disableService">Disable service to use</param>
        /// <param name="disabledServices">Disabled services object. Should already have all properties assigned</param>
        /// <param name="securityService">Reference to the security service object</param>
        /// <param name="bConfigset">For a config set these values are different</param>
        /// <param name="bCompCheck">The system is doing a compliance check</param>
        /// <returns>Results of setting the values</returns>
        public static ConfigSetResults DisableServiceUpdateDevice(
            DisableService disableService,
              ref DisabledServices disabledServices,
              ref SecurityService securityService,
              Boolean bConfigset, Boolean bCompCheck,
              int printerID = -1, Boolean? skipNonCompliantSettings = null)
        {
            // Collects skipped settings and the results of every Apply or CheckCompliance call, in
            // the order they run. A caught ArgumentException or NotSupportedException still
            // returns whatever was added before it.
            ConfigSetResults configSetResults = new ConfigSetResults();
            // ConfigSetDCFeatures is shared, not per call. It is created on first use so every
            // scoring lookup below has an instance.
            if (ConfigSetDCFeatures == null)
                ConfigSetDCFeatures = new ConfigSetDCFeatures();
            /******************* Sanity checks ***********************/
            if (disableService == null) throw new System.ApplicationException("DisableService was null");
            // All three checks run before anything is changed, so a null argument never leaves the
            // objects half set.
            if (disabledServices == null) throw new System.ApplicationException("DisabledServices was null");
            if (securityService == null) throw new System.ApplicationException("SecurityService was null");

            // The skip flag has to reach these sub-services before Apply or CheckCompliance runs,
            // so they can leave out settings scored as not allowed. Only the protocol, scan and
            // firmware services get it; the console, lockdown, print control, remote panel, clone
            // and card reader services never do.
            disabledServices.DisabledProtocolService.SkipNonCompliantSettingsEnabled = skipNonCompliantSettings;
            disabledServices.DisabledScanService.SkipNonCompliantSettingsEnabled = skipNonCompliantSettings;
            securityService.FirmwareUpgradeEnableService.SkipNonCompliantSettingsEnabled = skipNonCompliantSettings;

            /*********************** TCP ********************************/
            if (disableService.AppleTalkLocked)
            {
                // Each protocol block below follows the same pattern. It sets the lock flag, then,
                // only when skipNonCompliantSettings is true, asks for a score. A score of 2
                // records InternalChecksFailed and a score of 3 records NotSupported. Both mark
                // the setting as not scored, and both are reported as SkippedByConfigSet. Any
                // other score leaves the setting to be applied normally.
                disabledServices.DisabledProtocolService.LockAppleTalk = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    // The value scored is the lock flag just set, so it is always "True" here. The
                    // printerID default of -1 is passed through unchanged.
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockAppleTalk,
                        disabledServices.DisabledProtocolService.LockAppleTalk.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockAppleTalk);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        // Clearing this flag is what lets the final protocol-group test leave the
                        // setting out of Apply or CheckCompliance.
                        disabledServices.DisabledProtocolService.AppleTalkLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockAppleTalk);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.AppleTalkLockedDCIsScored = false;
                    }
                }
            }

            // The same pattern as the AppleTalk block, for cloud access.
            if (disableService.GoogleCloudAccesLocked)
            {
                disabledServices.DisabledProtocolService.LockGooglecloudAccess = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockGoogleCloudAccess,
                        disabledServices.DisabledProtocolService.LockGooglecloudAccess.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockGoogleCloudAccess);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.GoogleCloudAccessLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockGoogleCloudAccess);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.GoogleCloudAccessLockedDCIsScored = false;
                    }
                }
            }

            // The same pattern, for HTTP.
            if (disableService.HttpLocked)
            {
                disabledServices.DisabledProtocolService.LockHTTP = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockHTTP,
                        disabledServices.DisabledProtocolService.LockHTTP.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockHTTP);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.HttpLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockHTTP);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.HttpLockedDCIsScored = false;
                    }
                }
            }
            // The same pattern, for LPR.
            if (disableService.LprLocked)
            {
                disabledServices.DisabledProtocolService.LockLPR = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockLPR,
                        disabledServices.DisabledProtocolService.LockLPR.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockLPR);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.LprLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockLPR);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.LprLockedDCIsScored = false;
                    }
                }
            }
            // The same pattern. The property is DeviceProperty.LockMSN, and the flag set is
            // LockMicrosoftNetworking.
            if (disableService.MSNLocked)
            {
                disabledServices.DisabledProtocolService.LockMicrosoftNetworking = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockMSN,
                        disabledServices.DisabledProtocolService.LockMicrosoftNetworking.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockMSN);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.MSNLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockMSN);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.MSNLockedDCIsScored = false;
                    }
                }
            }
            // The same pattern, for NetWare.
            if (disableService.NetWareLocked)
            {
                disabledServices.DisabledProtocolService.LockNetware = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockNetWare,
                        disabledServices.DisabledProtocolService.LockNetware.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockNetWare);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.NetWareLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockNetWare);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.NetWareLockedDCIsScored = false;
                    }
                }
            }
            // The same pattern, for port 9100.
            if (disableService.Port9100Locked)
            {
                disabledServices.DisabledProtocolService.LockPort9100 = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockPort9100,
                        disabledServices.DisabledProtocolService.LockPort9100.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockPort9100);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.Port9100LockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockPort9100);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.Port9100LockedDCIsScored = false;
                    }
                }
            }
            // The same pattern, for IPP.
            if (disableService.IPPLocked)
            {
                disabledServices.DisabledProtocolService.LockIPP = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int) DeviceProperty.LockIPP,
                                                                             disabledServices.DisabledProtocolService.LockIPP.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockIPP);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.IPPLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockIPP);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.IPPLockedDCIsScored = false;
                    }
                }
            }
            // The same pattern, for SLP.
            if (disableService.SlpLocked)
            {
                disabledServices.DisabledProtocolService.LockSLP = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockSLP,
                        disabledServices.DisabledProtocolService.LockSLP.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockSLP);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.SlpLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockSLP);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.SlpLockedDCIsScored = false;
                    }
                }
            }
            // The same pattern, for UPnP.
            if (disableService.UPnPLocked)
            {
                disabledServices.DisabledProtocolService.LockUPnp = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockUPnP,
                        disabledServices.DisabledProtocolService.LockUPnp.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockUPnP);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.UPnPLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockUPnP);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.UPnPLockedDCIsScored = false;
                    }
                }
            }
            // The same pattern, for IPv6.
            if (disableService.IPv6Locked)
            {
                disabledServices.DisabledProtocolService.LockIPV6 = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockIPV6,
                        disabledServices.DisabledProtocolService.LockIPV6.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockIPV6);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.IPv6LockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockIPV6);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.IPv6LockedDCIsScored = false;
                    }
                }
            }
            // The same pattern, for POP3.
            if (disableService.Pop3Locked)
            {
                disabledServices.DisabledProtocolService.LockPOP3 = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockPOP3,
                        disabledServices.DisabledProtocolService.LockPOP3.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockPOP3);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.Pop3LockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockPOP3);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.Pop3LockedDCIsScored = false;
                    }
                }
            }
            // The same pattern, for SMTP.
            if (disableService.SmtpLocked)
            {
                disabledServices.DisabledProtocolService.LockSMTP = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockSMTP,
                        disabledServices.DisabledProtocolService.LockSMTP.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockSMTP);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.SmtpLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockSMTP);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.SmtpLockedDCIsScored = false;
                    }
                }
            }
            // The same pattern, for the discovery lock named LockMoperiaDiscovery.
            if (disableService.MopriaDiscoveryLocked)
            {
                disabledServices.DisabledProtocolService.LockMoperiaDiscovery = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockMoperiaDiscovery,
                        disabledServices.DisabledProtocolService.LockMoperiaDiscovery.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockMoperiaDiscovery);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.MopriaDiscoveryLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockMoperiaDiscovery);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.MopriaDiscoveryLockedDCIsScored = false;
                    }
                }
            }
            // The same pattern, for WSD.
            if (disableService.WSDLocked)
            {
                disabledServices.DisabledProtocolService.LockWSDService = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockWSD,
                        disabledServices.DisabledProtocolService.LockWSDService.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockWSD);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.WSDLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockWSD);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.WSDLockedDCIsScored = false;
                    }
                }
            }
            // The same pattern, for NFC.
            if (disableService.NFCLocked)
            {
                disabledServices.DisabledProtocolService.LockNFCService = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockNFC,
                        disabledServices.DisabledProtocolService.LockNFCService.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockNFC);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.NFCLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockNFC);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.NFCLockedDCIsScored = false;
                    }
                }
            }
            // The same pattern, for NTP.
            if (disableService.NTPLocked)
            {
                disabledServices.DisabledProtocolService.LockNTPService = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockNTP,
                        disabledServices.DisabledProtocolService.LockNTPService.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockNTP);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.NTPLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockNTP);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.NTPLockedDCIsScored = false;
                    }
                }
            }
            // The same pattern, for the proxy server.
            if (disableService.ProxyServerLocked)
            {
                disabledServices.DisabledProtocolService.LockProxyServer = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockProxyServer,
                        disabledServices.DisabledProtocolService.LockProxyServer.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockProxyServer);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.ProxyServerLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockProxyServer);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.ProxyServerLockedDCIsScored = false;
                    }
                }
            }
            // The same pattern, for AirPrint.
            if (disableService.AirprintLocked)
            {
                disabledServices.DisabledProtocolService.LockAirprintService = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockAirPrint,
                        disabledServices.DisabledProtocolService.LockAirprintService.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockAirPrint);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.AirprintLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockAirPrint);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledProtocolService.AirprintLockedDCIsScored = false;
                    }
                }
            }

            /* Scan Disable Lock Down */
            if (disableService.ScanToFileLocked) disabledServices.DisabledScanService.LockScanToFile = true;
            // The scan locks for file, email and IFax send are set without scoring, so they are
            // never reported as skipped. Fax, IFax receive, home and mailbox are scored the same
            // way as the protocol locks.
            if (disableService.ScanToFaxLocked)
            {
                disabledServices.DisabledScanService.LockScanToServerFax = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockScanFax,
                        disabledServices.DisabledScanService.LockScanToServerFax.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockScanFax);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledScanService.ScanToFaxLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockScanFax);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledScanService.ScanToFaxLockedDCIsScored = false;
                    }
                }
            }
            // This lock is unscored, like scan to file.
            if (disableService.ScanToEmailLocked) disabledServices.DisabledScanService.LockScanToEmail = true;
            // This lock is unscored, like scan to file.
            if (disableService.IFaxSendLocked) disabledServices.DisabledScanService.LockScanToIFaxSend = true;
            // The same scored pattern. The flag name LockScanToIFaxRecieve is used as it stands.
            if (disableService.IFaxRecLocked)
            {
                disabledServices.DisabledScanService.LockScanToIFaxRecieve = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockScanIFaxReceive,
                        disabledServices.DisabledScanService.LockScanToIFaxRecieve.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockScanIFaxReceive);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledScanService.IFaxRecLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockScanIFaxReceive);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledScanService.IFaxRecLockedDCIsScored = false;
                    }
                }
            }
            // The same scored pattern, for scan to home.
            if (disableService.ScanToHomeLocked)
            {
                disabledServices.DisabledScanService.LockScanToHome = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockScanToHome,
                        disabledServices.DisabledScanService.LockScanToHome.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockScanToHome);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledScanService.ScanToHomeLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockScanToHome);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledScanService.ScanToHomeLockedDCIsScored = false;
                    }
                }
            }
            // The same scored pattern, for scan to mailbox.
            if (disableService.ScanToMailboxLocked)
            {
                disabledServices.DisabledScanService.LockScanToMailBox = true;
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.LockScanToMailbox,
                        disabledServices.DisabledScanService.LockScanToMailBox.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockScanToMailbox);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledScanService.ScanToMailboxLockedDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.LockScanToMailbox);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        disabledServices.DisabledScanService.ScanToMailboxLockedDCIsScored = false;
                    }
                }
            }

            // The email alert value is copied as given, not forced to true. It is applied only as
            // part of the whole disabledServices group.
            if (disableService.EmailAlertsEnabled)
                disabledServices.DisabledEmailAlertService.LockEmailAlert = disableService.EmailAlertsValue;

            // This records that the console service must be applied or checked, even when the lock
            // value itself was not written.
            Boolean bDoConsoleLocked = false;
            // The console lock is always applied or checked once this flag is set, even if the
            // read-only test below stops the value from being written.
            if (disableService.ConsoleLockedEnabled)
            {
                // The ! binds first and | comes before &&. So the value is written when the
                // console lock is not read-only, and also always for a config set, even when it is
                // read-only. The true value maps to webui and false maps to boss.
                if (disableService.ConsoleLockedEnabled &&
                     !securityService.PrinterConsoleService.LockConsoleIsReadOnly | bConfigset)
                    securityService.PrinterConsoleService.LockConsole = disableService.ConsoleLockedValue ? PrinterConsoleLock.webui : PrinterConsoleLock.boss;
                bDoConsoleLocked = true;
            }

            // Firmware upgrade is the only setting outside the disable groups that is scored.
            Boolean bSetFwUpgradeEnabled = false;
            if (disableService.FirmwareUpgradeEnabled)
            {
                bSetFwUpgradeEnabled = true;
                // The template value means "disable", so it is inverted before being stored.
                // Example: FirmwareUpgradeValue true stores FirmwareUpgradeEnabled false.
                securityService.FirmwareUpgradeEnableService.FirmwareUpgradeEnabled = !(disableService.FirmwareUpgradeValue);
                // Data Collection Logic
                if (skipNonCompliantSettings.HasValue && skipNonCompliantSettings.Value == true)
                {
                    // Unlike the protocol locks, the score is asked for with the template value,
                    // not the inverted value stored above.
                    int ScoreIndex = ConfigSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.FirmwareUpgradeEnable,
                        disableService.FirmwareUpgradeValue.ToString());
                    if (ScoreIndex == 2)
                    {
                        //It's not ok to configure
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.FirmwareUpgradeEnable);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.InternalChecksFailed;
                        configSetResults.Add(newResult);
                        securityService.FirmwareUpgradeEnableService.FirmwareUpgradeDCIsScored = false;
                    }
                    else if (ScoreIndex == 3)
                    {
                        //It's not a feature
                        ConfigSetResult newResult = new ConfigSetResult(DeviceProperty.FirmwareUpgradeEnable);
                        newResult.ConfigurationResult = ConfigurationResult.SkippedByConfigSet;
                        newResult.CommunicationResponse = CommunicationResponse.NotSupported;
                        configSetResults.Add(newResult);
                        securityService.FirmwareUpgradeEnableService.FirmwareUpgradeDCIsScored = false;
                    }
                }
            }

            // Job limits, backup restore, card reader update and access configuration all apply
            // the same PrintControlAccessService. Any one of them sends the whole service.
            Boolean bSetPrintControlAccessService = false;
            if (disableService.JobLimitsEnabled)
            {
                securityService.PrintControlAccessService.JobLimits = disableService.JobLimitsValue;
                bSetPrintControlAccessService = true;
            }
            if (disableService.BackupFileRestoreEnabled)
            {
                // This is inverted like firmware upgrade. Example: BackupFileRestoreValue true
                // stores BackupFileRestore false.
                securityService.PrintControlAccessService.BackupFileRestore = !(disableService.BackupFileRestoreValue);
                bSetPrintControlAccessService = true;
            }

            Boolean bSetCardReaderFWUpdateEnabled = false;
            if (disableService.CardReaderFirmWareUpdateEnabled)
            {
                bSetCardReaderFWUpdateEnabled = true;
                // The value is cast straight to TRiState1, so the template integer must match that
                // enum's values. This also marks PrintControlAccessService to be sent, besides the
                // card reader service itself.
                securityService.CardReaderFirmwareUpdateEnableService.CardReaderUpdateEnabled = (TRiState1)disableService.CardReaderFirmWareUpdateValue;
                bSetPrintControlAccessService = true;
            }
            if (disableService.AuthAcctConfigurationEnabled)
            {
                securityService.PrintControlAccessService.AccessConfiguration = disableService.AuthAcctConfigurationValue;
                bSetPrintControlAccessService = true;
            }

            Boolean bSetRemoteConsolePanel = false;
            if (disableService.RemoteConsolePanelEnabled)
            {
                // This is a direct enum cast, so the template integer must be a valid
                // PrinterRemoteConsolePanel value. The same raw value is saved to the database
                // after a successful apply.
                securityService.RemoteConsolePanel.RemoteConsolePanelValue = (PrinterRemoteConsolePanel)disableService.RemoteConsolePanelValue;
                bSetRemoteConsolePanel = true;
            }


            Boolean bSetCloneFileEnabled = false;
            if (disableService.CloneFileEnabled)
            {
                securityService.CloneFileEnableService.CloneFileEnabled = disableService.CloneFileValue;
                bSetCloneFileEnabled = true;
            }


            // Any of the five lockdown options sends the whole LockDownSecurityService once.
            // Options that are not enabled keep whatever the service already holds.
            Boolean bSetLockDown = false;
            if (disableService.LockDownSecurityEnabled)
            {
                securityService.LockDownSecurityService.LockDownSecurityEnabledValue = disableService.LockDownSecurityValue;
                bSetLockDown = true;
            }
            if (disableService.LockDownSecurityCheckDailyAtEnabled)
            {
                securityService.LockDownSecurityService.LockDownSecurityCheckDailyAtValue = disableService.LockDownSecurityCheckDailyAtValue;
                bSetLockDown = true;
            }
            if (disableService.LockDownPrintedConfirmReportEnabled)
            {
                securityService.LockDownSecurityService.LockDownPrintedConfirmReportValue = disableService.LockDownPrintedConfirmReportValue;
                bSetLockDown = true;
            }
            if (disableService.LockDownEmailConfirmReportEnabled)
            {
                securityService.LockDownSecurityService.LockDownEmailConfirmReportValue = disableService.LockDownEmailConfirmReportValue;
                bSetLockDown = true;
            }
            if (disableService.LockDownActionTextEnabled)
            {
                securityService.LockDownSecurityService.LockDownActionTextValue = disableService.LockDownActionTextValue;
                bSetLockDown = true;
            }


            try
            {
                // A compliance check calls CheckCompliance in exactly the same order and under the
                // same conditions as Apply, and never writes to the database.
                if (bCompCheck)
                {
                    // The protocol and scan group is skipped only when a skip flag was passed, no
                    // protocol setting is still scored and no scan setting is scored. A null flag
                    // always includes the group. A false flag is still HasValue, so scoring state
                    // counts then too.
                    if (!(skipNonCompliantSettings.HasValue && AProtocolServiceSettingIsScored(disabledServices.DisabledProtocolService) == false) || AScanServiceSettingIsScored(disabledServices.DisabledScanService))
                    {
                        configSetResults.Add(disabledServices.CheckCompliance());
                    }
                    if (bDoConsoleLocked) configSetResults.Add(securityService.PrinterConsoleService.CheckCompliance());

                    // With no skip flag the firmware service always runs. With a skip flag it runs
                    // only if scoring did not clear FirmwareUpgradeDCIsScored.
                    if (bSetFwUpgradeEnabled && (!skipNonCompliantSettings.HasValue || securityService.FirmwareUpgradeEnableService.FirmwareUpgradeDCIsScored))
                    {
                        configSetResults.Add(securityService.FirmwareUpgradeEnableService.CheckCompliance());
                    }
                    if (bSetLockDown) configSetResults.Add(securityService.LockDownSecurityService.CheckCompliance());
                    if (bSetPrintControlAccessService) configSetResults.Add(securityService.PrintControlAccessService.CheckCompliance());
                    if (bSetRemoteConsolePanel) configSetResults.Add(securityService.RemoteConsolePanel.CheckCompliance());
                    if (bSetCloneFileEnabled) configSetResults.Add(securityService.CloneFileEnableService.CheckCompliance());
                    if (bSetCardReaderFWUpdateEnabled) configSetResults.Add(securityService.CardReaderFirmwareUpdateEnableService.CheckCompliance());
                }
                else
                {
                    // This uses the same group test as the compliance branch, so both modes cover
                    // the same settings.
                    if (!(skipNonCompliantSettings.HasValue && AProtocolServiceSettingIsScored(disabledServices.DisabledProtocolService) == false) || AScanServiceSettingIsScored(disabledServices.DisabledScanService))
                    {
                        // Apply sends both the protocol locks and the scan locks, plus the email
                        // alert lock, as a single unit.
                        configSetResults.Add(disabledServices.Apply());
                    }
                    // After the disable group, the services are applied in a fixed order: console,
                    // firmware, lockdown, print control, remote panel, clone, card reader. A
                    // caught exception stops the rest of this order.
                    if (bDoConsoleLocked) configSetResults.Add(securityService.PrinterConsoleService.Apply());

                    if (bSetFwUpgradeEnabled && (!skipNonCompliantSettings.HasValue || securityService.FirmwareUpgradeEnableService.FirmwareUpgradeDCIsScored))
                    {
                        configSetResults.Add(securityService.FirmwareUpgradeEnableService.Apply());
                    }
                    if (bSetLockDown) configSetResults.Add(securityService.LockDownSecurityService.Apply());
                    if (bSetPrintControlAccessService) configSetResults.Add(securityService.PrintControlAccessService.Apply());
                    if (bSetRemoteConsolePanel) configSetResults.Add(securityService.RemoteConsolePanel.Apply());
                    if (bSetCloneFileEnabled) configSetResults.Add(securityService.CloneFileEnableService.Apply());
                    if (bSetCardReaderFWUpdateEnabled) configSetResults.Add(securityService.CardReaderFirmwareUpdateEnableService.Apply());

                    // Update the DB when the remote console panel setting was applied
                    if (configSetResults.FindByDeviceProperty(DeviceProperty.RemoteConsolePanel) != null)
                    {
                        // The database copy is updated only after the device reports Success, so a
                        // failed or skipped apply leaves the stored value as it was.
                        if (configSetResults.FindByDeviceProperty(DeviceProperty.RemoteConsolePanel).ConfigurationResult == ConfigurationResult.Success)
                        {
                            // This assumes disableService.PrinterID can be cast to int. It is used
                            // here instead of the printerID argument.
                            Printer2 printer = new Printer2((int)disableService.PrinterID);
                            printer.p2_RemoteConsolePanelValue = disableService.RemoteConsolePanelValue;
                            printer.Save();
                        }
                    }
                }
            }
            catch (ArgumentException argEx)
            {
                // ArgumentException and NotSupportedException are only logged, and partial results
                // are returned. Any other exception goes to the caller.
                ErrorLog.getInstance().logInfo(argEx.Message);
            }
            catch (System.NotSupportedException notSupportedEx)
            {
                ErrorLog.getInstance().logInfo(notSupportedEx.Message);
            }
            return configSetResults;
        }

        /// <summary>True when a protocol lock set above is still scored, i.e. no score lookup cleared its DCIsScored flag.</summary>
        private static bool AProtocolServiceSettingIsScored(DisabledProtocolService p)
        {
            return (p.LockAppleTalk && p.AppleTalkLockedDCIsScored) || (p.LockGooglecloudAccess && p.GoogleCloudAccessLockedDCIsScored)
                || (p.LockHTTP && p.HttpLockedDCIsScored) || (p.LockLPR && p.LprLockedDCIsScored) || (p.LockMicrosoftNetworking && p.MSNLockedDCIsScored)
                || (p.LockNetware && p.NetWareLockedDCIsScored) || (p.LockPort9100 && p.Port9100LockedDCIsScored) || (p.LockIPP && p.IPPLockedDCIsScored)
                || (p.LockSLP && p.SlpLockedDCIsScored) || (p.LockUPnp && p.UPnPLockedDCIsScored) || (p.LockIPV6 && p.IPv6LockedDCIsScored)
                || (p.LockAirprintService && p.AirprintLockedDCIsScored) || (p.LockMoperiaDiscovery && p.MopriaDiscoveryLockedDCIsScored)
                || (p.LockNFCService && p.NFCLockedDCIsScored) || (p.LockNTPService && p.NTPLockedDCIsScored) || (p.LockPOP3 && p.Pop3LockedDCIsScored)
                || (p.LockProxyServer && p.ProxyServerLockedDCIsScored) || (p.LockSMTP && p.SmtpLockedDCIsScored) || (p.LockWSDService && p.WSDLockedDCIsScored);
        }

        /// <summary>True when a scan lock set above is still scored; the file, e-mail and i-fax send locks are never scored, so they always count.</summary>
        private static bool AScanServiceSettingIsScored(DisabledScanService s)
        {
            return s.LockScanToFile || s.LockScanToEmail || s.LockScanToIFaxSend || (s.LockScanToServerFax && s.ScanToFaxLockedDCIsScored)
                || (s.LockScanToIFaxRecieve && s.IFaxRecLockedDCIsScored) || (s.LockScanToHome && s.ScanToHomeLockedDCIsScored)
                || (s.LockScanToMailBox && s.ScanToMailboxLockedDCIsScored);
        }
    }
}
