using System;
using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.CWWLib.ConfigurationSet.Asset;
using Obrefen.CWW.CWWLib.ConfigurationSet.Default;
using Obrefen.CWW.CWWLib.ConfigurationSet.Other;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    /// <summary>
    /// The apply of a config-set task to one printer that SchedConfigSet runs (new discovered devices and scheduled
    /// tasks), and the compliance threshold ranges the firmware audit report words its enforcement with; written from
    /// their callers over the section managers' update methods.
    /// </summary>
    public static partial class ConfigSetManager
    {
        /// <summary>
        /// Sends every stored section of the task's config set (a policy's: each set it lists) to the printer through
        /// its manager's update method, as a config set (read-only device values are overwritten), leaving out
        /// settings the device scores as not allowed when the task says so. Each result is stored as a detail row of
        /// the task and logged in the printer's change history.
        /// </summary>
        public static ConfigSetResults ApplyConfigSetTask(int printerID, ConfigSetTask task, Guid runId, CommunicationSystem comm, string langID)
        {
            ConfigSetResults results = new ConfigSetResults();
            bool skip = task.cst_ignoreNonCompliantSettings;
            List<int> configSetNumbers = task.cst_isPolicy ? GetPolicyConfigSetNumbers(task.cst_id) : new List<int> { task.cst_configSetID };

            foreach (int configSetNumber in configSetNumbers)
            {
                foreach (ConfigSet configSet in ConfigSet.GetListBycs_configsetID(configSetNumber))
                {
                    SmartConfigSet stored = new SmartConfigSet(configSet.ConfigSetID, comm);
                    SmartConfigSet device = new SmartConfigSet((long)printerID, comm);

                    if (configSet.SecurityID != Guid.Empty)
                    {
                        SmartSecurityConfigSet security = stored.SmartSecurity;
                        SecurityService securityService = device.SecurityService;
                        DisabledServices disabledServices = device.DisableServices;
                        results.Add(SecurityManager.AdminAccessUpdateDevice(security.AdminAccess, ref securityService, true, false, false));
                        results.Add(SecurityManager.AuthenticationUpdateDevice(security.Authentication, ref securityService, true, false));
                        results.Add(SecurityManager.AccessControlUpdateDevice(security.AccessControl, ref securityService, true, false, skip, printerID));
                        results.Add(SecurityManager.DisableServiceUpdateDevice(security.DisableServices, ref disabledServices, ref securityService, true, false, printerID, skip));
                        results.Add(SecurityManager.DiskOverwriteUpdateDevice(security.DiskOverwrite, ref securityService, true, false, printerID, skip));
                        results.Add(SecurityManager.DigitalCertUpdateDevice(security.DigitalCert, ref securityService, true, false, printerID, skip));
                        results.Add(SecurityManager.McAfeeUpdateDevice(security.McAfee, ref securityService, true, false, printerID, skip));
                        results.Add(SecurityManager.SystemTimeOutUpdateDevice(security.SystemTimeOut, ref securityService, true, false));
                        results.Add(SecurityManager.USBPortSecurityUpdateDevice(security.USBPortSecurity, ref securityService, true, false));
                    }

                    if (configSet.AssetID != Guid.Empty)
                    {
                        SmartAssetConfigSet asset = stored.SmartAsset;
                        AssetService assetService = device.AssetService;
                        bool isNetworkPrinter = Convert.ToInt32(new Printer(printerID).p_type) == (int)PrinterType.Network;
                        results.Add(AssetManager.PrinterInfoUpdateDevice(asset.PrinterInfo, ref assetService, printerID, true, false));
                        results.Add(AssetManager.CustomPropsUpdateDevice(asset.CustomProperties, printerID, true, false, comm));
                        results.Add(AssetManager.UsageStatsUpdateDevice(asset.UsageStatistic, printerID, true, false));
                        results.Add(AssetManager.PrintControlsUpdateDevice(asset.PrintControls, ref assetService, isNetworkPrinter, printerID, true, false));
                        results.Add(AssetManager.EIPUpdateDevice(asset.EIP, ref assetService, printerID, true, false));
                    }

                    if (configSet.ProtocolID != Guid.Empty)
                    {
                        // The protocol updates write to the device themselves and return no results.
                        SmartProtocolConfigSet protocol = stored.SmartProtocol;
                        ProtocolService protocolService = device.ProtocolService;
                        ProtocolManager.IPNetworkUpdateDevice(protocol.IPNetwork, ref protocolService, true, false);
                        ProtocolManager.OtherNetworkUpdateDevice(protocol.OtherNetwork, ref protocolService, true, false);
                        ProtocolManager.PrintProtocolUpdateDevice(protocol.Print, ref protocolService, true, false, printerID, skip);
                        ProtocolManager.EmailServerProtocolUpdateDevice(protocol.EmailServer, ref protocolService, true, false);
                        ProtocolManager.ExternalServerProtocolUpdateDevice(protocol.ExternalServer, ref protocolService, true, false);
                        results.Add(ProtocolManager.TrapsUpdateDevice(protocol.Traps, ref protocolService, true, false));
                    }

                    if (configSet.ScanServicesID != Guid.Empty)
                    {
                        SmartScanServiceConfigSet scan = stored.SmartScanService;
                        ScanServiceServices scanServices = device.ScanServiceServices;
                        ConfigSetService configSetService = device.ConfigSetService;
                        results.Add(ScanServiceManager.ScanToEmailUpdateDevice(scan.ScanToEmail, ref scanServices, true, false));
                        results.Add(ScanServiceManager.ScanToFileUpdateDevice(scan.ScanToFile, ref scanServices, true, false));
                        results.Add(ScanServiceManager.ScanToFaxUpdateDevice(scan.ScanToFax, ref scanServices, true, false));
                        results.Add(ScanServiceManager.ScanToHomeUpdateDevice(scan.ScanToHome, ref scanServices, true, false));
                        results.Add(ScanServiceManager.ScanToMailboxUpdateDevice(scan.ScanToMailbox, ref scanServices, true, false));
                        results.Add(ScanServiceManager.ScanToUSBUpdateDevice(scan.ScanToUSB, printerID, ref scanServices, true, false, skip));
                        results.Add(ScanServiceManager.ScanDefaultsUpdateDevice(scan.ScanDefaults, ref scanServices, true, false));
                        results.Add(ScanServiceManager.InternetFaxUpdateDevice(scan.InternetFax, ref scanServices, true, false));
                        results.Add(ScanServiceManager.EmbeddedFaxUpdateDevice(scan.EmbeddedFax, ref scanServices, true, false));
                        results.Add(ScanServiceManager.ScanTemplateUpdateDevice(scan.ScanTemplate, scanServices, ref configSetService, true, false));
                    }

                    if (configSet.DefaultID != Guid.Empty)
                    {
                        SmartDefaultConfigSet defaults = stored.SmartDefault;
                        PrinterDefaultService defaultService = device.PrinterDefaultService;
                        SecurityService securityService = device.SecurityService;
                        results.Add(PrinterDefaultManager.TimeUpdateDevice(defaults.Time, printerID, ref defaultService, true, false));
                        results.Add(PrinterDefaultManager.CapabilityUpdateDevice(defaults.Capability, printerID, ref defaultService, true, false));
                        results.Add(PrinterDefaultManager.MultinationalUpdateDevice(defaults.Multinational, printerID, ref defaultService, true, false));
                        results.Add(PrinterDefaultManager.FeatureUpdateDevice(defaults.Feature, ref defaultService, ref securityService, true, false, printerID, skip));
                        results.Add(PrinterDefaultManager.FrontPanelUpdateDevice(defaults.FrontPanel, printerID, ref defaultService, true, false));
                        results.Add(PrinterDefaultManager.EnergySaverUpdateDevice(defaults.EnergySaver, ref defaultService, true, false));
                        results.Add(PrinterDefaultManager.FeatureInstallationUpdateDevice(defaults.FeatureInstallation, printerID, ref defaultService, true, false));
                        results.Add(PrinterDefaultManager.PaperManagementUpdateDevice(defaults.PaperManagement, printerID, ref defaultService, true, false));
                        results.Add(PrinterDefaultManager.AlertNotificationUpdateDevice(defaults.AlertNotification, printerID, ref defaultService, true, false));
                        results.Add(PrinterDefaultManager.SmartESolutionUpdateDevice(defaults.SmartESolutions, printerID, ref defaultService, true, false));
                    }

                    if (configSet.JobAccountingID != Guid.Empty)
                    {
                        JobAccounting.SmartJobAccountingConfigSet jobAccounting = stored.SmartJobAccounting;
                        JobAccountingServices jobAccountingServices = device.JobAccountingServices;
                        results.Add(JobAccounting.JobAccountingManager.UpdateDevice(printerID, jobAccounting.JobAccountingOpts, jobAccounting.JobValidationOpts, true, false, comm));
                        results.Add(JobAccounting.JobAccountingManager.UpdateDeviceAccountWorkFlow(printerID, jobAccounting.JobAccountingOpts, ref jobAccountingServices, true, false, comm));
                    }

                    if (configSet.OtherID != Guid.Empty)
                    {
                        SmartOtherConfigSet other = stored.SmartOther;
                        PrinterServicesService printerServices = device.PrinterServicesService;
                        results.Add(OtherManager.HPDefaultsUpdateDevice(other.HPDefaults, ref printerServices, true, false));
                        results.Add(OtherManager.QRGenerationUpdateDevice(other.QRGeneration, printerID, true, false, runId));
                    }
                }
            }

            foreach (ConfigSetResult result in results)
            {
                ConfigSetTaskDetail detail = new ConfigSetTaskDetail();
                detail.cstd_configSetTasksID = task.cst_id;
                detail.cstd_printerID = printerID;
                detail.OldValue = result.OldValueString;
                detail.NewValue = result.NewValueString;
                detail.ResponseStatus = (int)result.CommunicationResponse;
                detail.ResultStatus = (int)result.ConfigurationResult;
                detail.SnmpErrorStatus = (int)result.SnmpResponse;
                detail.TransactionDate = DateTime.Now;
                detail.DevicePropertyID = result.DevicePropertyID;
                detail.Save();
            }
            new DevicePropertyHistory(GlobalSettings.getInstance()).LogResults(printerID, PrinterChangeSourceType.ConfigurationSet, task.cst_name, task.cst_user, results.PrinterChangeHistory);
            return results;
        }

        /// <summary>
        /// The policy compliance threshold ranges (compliant, partially compliant, non-compliant), each row's bounds in
        /// turn, as the Policy_GetComplianceThresholdRanges procedure returns them; the report reads entries 1, 3 and 5.
        /// </summary>
        public static System.Collections.ArrayList GetPolicyComplianceThresholdRanges()
        {
            System.Collections.ArrayList ranges = new System.Collections.ArrayList();
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(Common.getDSN()))
            using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("Policy_GetComplianceThresholdRanges", conn))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                conn.Open();
                using (IDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        for (int i = 0; i < dr.FieldCount; i++)
                            ranges.Add(dr.GetValue(i));
                }
            }
            return ranges;
        }

        /// <summary>The config set numbers a policy lists (PolicyConfigSets).</summary>
        private static List<int> GetPolicyConfigSetNumbers(int policyID)
        {
            List<int> configSetIDs = new List<int>();
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(Common.getDSN()))
            using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(
                "select ConfigSet_id from PolicyConfigSets where PolicyID = @PolicyID", conn))
            {
                cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = policyID;
                conn.Open();
                using (IDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        if (dr["ConfigSet_id"] != DBNull.Value)
                            configSetIDs.Add(Convert.ToInt32(dr["ConfigSet_id"]));
                }
            }
            return configSetIDs;
        }
    }
}
