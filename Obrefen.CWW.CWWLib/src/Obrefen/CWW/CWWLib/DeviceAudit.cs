using System;
using System.Collections.Generic;
using System.IO.Compression;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Writes and reads the audit history of a device, keyed by the printer UUID. Each method opens
    /// its own database helper from the DSN in GS.
    /// </summary>
    public class DeviceAudit : Base
    {
        public DeviceAudit(GlobalSettings GS) : base(GS)
        { 
        }

        public List<DeviceAuditLog> Get(int printerID)
        {
            DeviceAuditDB objDataIO = new DeviceAuditDB(GS.Dsn);

            DeviceDB objDevDB = new DeviceDB(this.GS.Dsn);

            // Audit rows are keyed by UUID, not by the local printer ID, so the ID is converted
            // first.
            Guid printerUUID = objDevDB.GetPrinterGUIDByPrinterID(printerID);
            
            return objDataIO.Get(printerUUID);
        }

        public List<DeviceAuditLog> Get(Guid printerUUID)
        {
            DeviceAuditDB objDataIO = new DeviceAuditDB(GS.Dsn);
            return objDataIO.Get(printerUUID);
        }

        public DeviceAuditLog Get(Guid printerUUID, AuditActionTypes actionType)
        {
            DeviceAuditDB objDataIO = new DeviceAuditDB(GS.Dsn);
            return objDataIO.Get(printerUUID, actionType);
        }

        public void Save(DeviceAuditLog entry)
        {
            DeviceAuditDB objDataIO = new DeviceAuditDB(GS.Dsn);
            objDataIO.Save(entry);
        }

        /// <summary>
        /// Builds an audit entry from a configuration-set task. A cst_type of 1 means read-through
        /// and 2 means verification. Any other value, including 0, is recorded as deployment.
        /// </summary>
        public void Save(ConfigSetTask task, SmartConfigSet configSet, int printerID,
                                        Obrefen.CWW.Discovery.ConfigSet.ConfigurationResult result)
        {
            Obrefen.GALDELOR.RemoteDeviceManagement.DeviceAuditLog objLog = new DeviceAuditLog();

            DeviceDB objDevDB = new DeviceDB(this.GS.Dsn);
            objLog.printerUUID = objDevDB.GetPrinterGUIDByPrinterID(printerID).ToString();

            if (task.cst_type == 1)
                objLog.actionType = AuditActionTypes.ConfigurationReadThrough;
            else
            {
                if (task.cst_type == 2)
                    objLog.actionType = AuditActionTypes.ConfigurationVerification;
                else
                    objLog.actionType = AuditActionTypes.ConfigurationDeployment;
            }
            // Configuration results that are not listed are recorded as Unknown instead of
            // throwing.
            switch (result)
            {
                case ConfigurationResult.Failed:
                    objLog.statusType = AuditStatusTypes.Failed;
                    break;
                case ConfigurationResult.Cancelled:
                    objLog.statusType = AuditStatusTypes.Cancelled;
                    break;
                case ConfigurationResult.DeploymentNotStarted:
                    objLog.statusType = AuditStatusTypes.Pending;
                    break;
                case ConfigurationResult.DeployedAndVerified:
                    objLog.statusType = AuditStatusTypes.Passed;
                    break;
                case ConfigurationResult.DeployedButNotVerified:
                    objLog.statusType = AuditStatusTypes.NotVerified;
                    break;
                default:
                    objLog.statusType = AuditStatusTypes.Unknown;
                    break;
            }
            objLog.taskName = task.cst_name;
            objLog.configSetName = configSet.Identity.cs_Name;
            objLog.startTime = task.StartTime;
            // The end time is the moment this entry is saved, not a time taken from the task.
            objLog.endTime = System.DateTime.Now;
            objLog.userName = task.cst_user;
            Save(objLog);
        }
        
        /// <summary>
        /// Firmware upgrade audit. Both Pending and Sending are recorded as Pending. Verifying is
        /// recorded as Unknown, because the outcome is not known yet.
        /// </summary>
        public void Save(PrinterUpgrade upgrade)
        {
            Obrefen.GALDELOR.RemoteDeviceManagement.DeviceAuditLog objLog = new DeviceAuditLog();

            DeviceDB objDevDB = new DeviceDB(this.GS.Dsn);
            objLog.printerUUID = objDevDB.GetPrinterGUIDByPrinterID(upgrade.PrinterId).ToString();

            objLog.actionType = AuditActionTypes.FirmwareUpgrade;

            switch (upgrade.OperationStatus)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Pending:
                    objLog.statusType = AuditStatusTypes.Pending;
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Sending:
                    objLog.statusType = AuditStatusTypes.Pending;
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying:
                    objLog.statusType = AuditStatusTypes.Unknown;
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Stopped:
                    objLog.statusType = AuditStatusTypes.Stopped;
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Warning:
                    objLog.statusType = AuditStatusTypes.Warning;
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed:
                    objLog.statusType = AuditStatusTypes.Passed;
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed:
                    objLog.statusType = AuditStatusTypes.Failed;
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Aborted:
                    objLog.statusType = AuditStatusTypes.Aborted;
                    break;
                default:
                    objLog.statusType = AuditStatusTypes.Unknown;
                    break;
            }
            objLog.originalFirmware = upgrade.OriginalFirmware;
            objLog.finalFirmware = upgrade.FinalFirmware;
            objLog.startTime = upgrade.Parent.StartTime;
            objLog.endTime = upgrade.Parent.EndTime;
            // Parent.EndTime is DateTime.MinValue while the job is unfinished. In that case the
            // save time is used, so the entry never shows an end before its start.
            if (objLog.endTime == System.DateTime.MinValue)
                objLog.endTime = System.DateTime.Now;
            objLog.userName = upgrade.Parent.CreatedByUserName;
            Save(objLog);
        }

        /// <summary>
        /// This method mirrors the PrinterUpgrade overload for remote-services devices. A mapping
        /// change should be made in both switches so that the two audit trails stay consistent.
        /// </summary>
        public void Save(RemoteServicesDevice upgrade)
        {
            Obrefen.GALDELOR.RemoteDeviceManagement.DeviceAuditLog objLog = new DeviceAuditLog();

            DeviceDB objDevDB = new DeviceDB(this.GS.Dsn);
            objLog.printerUUID = objDevDB.GetPrinterGUIDByPrinterID(upgrade.PrinterId).ToString();

            objLog.actionType = AuditActionTypes.FirmwareUpgrade;

            switch (upgrade.OperationStatus)
            {
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Pending:
                    objLog.statusType = AuditStatusTypes.Pending;
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Sending:
                    objLog.statusType = AuditStatusTypes.Pending;
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying:
                    objLog.statusType = AuditStatusTypes.Unknown;
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Stopped:
                    objLog.statusType = AuditStatusTypes.Stopped;
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Warning:
                    objLog.statusType = AuditStatusTypes.Warning;
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Passed:
                    objLog.statusType = AuditStatusTypes.Passed;
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed:
                    objLog.statusType = AuditStatusTypes.Failed;
                    break;
                case FirmwareUpgradeEnums.PrinterUpgradeStatus.Aborted:
                    objLog.statusType = AuditStatusTypes.Aborted;
                    break;
                default:
                    objLog.statusType = AuditStatusTypes.Unknown;
                    break;
            }
            objLog.originalFirmware = upgrade.OriginalFirmware;
            objLog.finalFirmware = upgrade.FinalFirmware;
            objLog.startTime = upgrade.Parent.StartTime;
            objLog.endTime = upgrade.Parent.EndTime;
            if (objLog.endTime == System.DateTime.MinValue)
                objLog.endTime = System.DateTime.Now;
            objLog.userName = upgrade.Parent.CreatedByUserName;
            Save(objLog);
        }
    }
}
