using System;
using System.Collections.Generic;
using System.Data;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// Checks one printer against a firmware compliance policy and writes the result to that
    /// policy's audit check record.
    /// </summary>
    public class PrinterMonitor : FirmwareUpgradeBase
    {
        protected AuditCheck m_ac = null;
        protected PrinterUpgradeAuditCheckDB m_puacDb = null;
        protected DeviceDB m_deviceDB = null;
        protected PrinterUpgradeFirmwarePolicyDB m_pufpDb = null;
        protected int m_printerId = -1;
        protected int m_policyId = -1;

        public PrinterMonitor(int printerId, int policyId)
        {
            m_printerId = printerId;
            m_policyId = policyId;
            m_puacDb = new PrinterUpgradeAuditCheckDB(GS.Dsn);
            // The audit check is loaded once here; SetDeviceStatus uses its id and will throw if
            // no record was found.
            m_ac = m_puacDb.GetByPolicyIdPrinterId(policyId, printerId);
            m_deviceDB = new DeviceDB(GS.Dsn);
            m_pufpDb = new PrinterUpgradeFirmwarePolicyDB(GS.Dsn);
        }

        /// <summary>
        /// Comparisons are case-insensitive for the exact match types and case-sensitive for the
        /// contains types; an unknown match type never complies.
        /// </summary>
        public void SetDeviceStatus(string targetComplianceVersion, bool autoUpgrade, FirmwareUpgradeEnums.FirmwarePolicyMatchType matchType, bool enableFirmwarePatch, string targetFirmwarePatchVersion)
        {
            string firmwareLevel = "";
            string printerFirmwarePatchVersion = string.Empty; 
            bool deviceComplies = false;
            IDataReader reader = m_deviceDB.GetDeviceByPrinterID(m_printerId);
            if (reader != null)
            {
                // If several rows come back, the last one wins; with no rows the firmware level
                // stays empty.
                while (reader.Read())
                {
                    firmwareLevel = reader["p_firmware"].ToString();
                    if (enableFirmwarePatch) printerFirmwarePatchVersion = Convert.ToString(reader["p_firmwarePatchVersion"]);
                }
                reader.Close();
            }
            switch (matchType)
            {
                case FirmwareUpgradeEnums.FirmwarePolicyMatchType.FirmwareLevelExact:
                    if (string.Compare(firmwareLevel, targetComplianceVersion, true) == 0)
                        deviceComplies = true;
                    break;
                case FirmwareUpgradeEnums.FirmwarePolicyMatchType.FirmwareLevelContains:
                    // An empty target is contained in any string, so it always complies here.
                    if (firmwareLevel.Contains(targetComplianceVersion))
                        deviceComplies = true;
                    break;
                case FirmwareUpgradeEnums.FirmwarePolicyMatchType.SystemSoftwareExact:
                    string systemSoftwareVersion = Task.GetFirmwareVersion(firmwareLevel, FirmwareUpgradeEnums.VersionType.SystemSoftwareSet);
                    if (string.Compare(systemSoftwareVersion, targetComplianceVersion, true) == 0)
                        deviceComplies = true;
                    break;
                case FirmwareUpgradeEnums.FirmwarePolicyMatchType.SystemSoftwareContains:
                    systemSoftwareVersion = Task.GetFirmwareVersion(firmwareLevel, FirmwareUpgradeEnums.VersionType.SystemSoftwareSet);
                    if (systemSoftwareVersion.Contains(targetComplianceVersion))
                        deviceComplies = true;
                    break;
                default:
                    break;
            }
            // When patches are enabled, a patch mismatch overrides a firmware match; the patch
            // version is never read when they are disabled.
            if (enableFirmwarePatch)
            {
                if (string.Compare(targetFirmwarePatchVersion, printerFirmwarePatchVersion, true) != 0) deviceComplies = false;
            }

            m_puacDb.SetDeviceStatus(m_ac.AuditCheckId, firmwareLevel, deviceComplies, printerFirmwarePatchVersion);
        }

        public int PrinterId
        {
            get
            {
                return m_printerId;
            }
        }

        public void SetPolicyStatus(int status, int policyId)
        {
            m_pufpDb.SetPolicyStatus(status, policyId);
        }

        public void SetPolicyEnforceEndDate(DateTime date, int policyId)
        {
            m_pufpDb.SetPolicyEnforceEndDate(date, policyId);
        }

        public void SetPolicyEnforceStartDate(DateTime date, int policyId)
        {
            m_pufpDb.SetPolicyEnforceStartDate(date, policyId);
        }

        public void SetPolicyTasksEndDate(DateTime date, int policyId)
        {
            m_pufpDb.SetPolicyTasksEndDate(date, policyId);
        }
    }

    public class PrinterMonitorCollection : List<PrinterMonitor>
    {
        public PrinterMonitorCollection() { }

        /// <summary>
        /// Holds the firmware patch state of a printer
        /// </summary>
        public class printerUpdateFWPatchCollection
        {
            /// <summary>
            /// Printer id
            /// </summary>
            public int PrinterID { get; set; }
            /// <summary>
            /// Firmware patch enabled state
            /// </summary>
            public bool FirmwarePatchEnabled { get; set; }
        }
    }
}
