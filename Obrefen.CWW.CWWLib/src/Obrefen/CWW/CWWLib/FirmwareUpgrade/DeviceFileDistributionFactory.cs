#region Using Directives

using System;
using System.Collections.Generic;

#endregion // Using Directives

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// Builds RemoteServicesDevice collections for an upgrade task, or for every upgrade in a given
    /// status.
    /// </summary>
    public class DeviceFileDistributionFactory
    {
        /// <summary>
        /// Gets the collection of RemoteServicesDevices for a specific task.
        /// </summary>
        /// <param name="taskId">
        /// Task id to get devices for.
        /// </param>
        /// <returns>A RemoteServicesDeviceCollection</returns>
        public static RemoteServicesDeviceCollection getRemoteServicesDeviceCollection(int taskId)
        {
            Obrefen.CWW.CWWLib.FirmwareUpgrade.Task task = new Obrefen.CWW.CWWLib.FirmwareUpgrade.Task(taskId, false);
            RemoteServicesDeviceCollection retVal = new RemoteServicesDeviceCollection();
            List<Int32> printerIdList = null;
            // Under the DSC platform family, policy-based selection is skipped and the
            // task's own printer list is always used.
            if (ApplicationEntitlement.getInstance().PlatformFamily != FamilyType.DSC)
            {
                // A task without a policy falls back to the printer ids stored for the task.
                if (task.PolicyId != null)
                {
                    Obrefen.CWW.CWWLib.FirmwarePolicy fp =
                        task.m_pufpDb.GetFirmwarePolicyById((int)task.PolicyId);
                    if (fp.BindPolicyWithGroups)
                    {
                        // PolicyType 2 targets the policy's non-compliant printers, type 1 matches
                        // the policy's model selection against its bound groups, and any other
                        // type yields no devices.
                        if (fp.PolicyType == 2)
                        {
                            CWWLib.PrinterUpgradeAuditCheckDB printerUpgradeAuditCheckDB = new CWWLib.PrinterUpgradeAuditCheckDB(task.Dsn);
                            printerIdList = printerUpgradeAuditCheckDB.GetNonCompliantPrinters((int)task.PolicyId);
                        }
                        else if (fp.PolicyType == 1)
                        {
                            CWWLib.PrinterUpgradePolicyGroupsDB policyGroupsDB = new CWWLib.PrinterUpgradePolicyGroupsDB(task.Dsn);
                            List<Int32> groupids = policyGroupsDB.GetByPolicyId((int)task.PolicyId);
                            printerIdList = SchedDeviceFileDistribution.GetPrinterIdList(fp.ModelSelectString, groupids, task.Dsn);
                        }
                        else
                        {
                            printerIdList = new List<int>();
                        }
                    }
                    else
                    {
                        printerIdList = Obrefen.CWW.CWWLib.FirmwareUpgrade.DeviceFileDistributionDataAccess.getPrinterIdsByTaskId(taskId);
                    }
                }
                else
                {
                    printerIdList = Obrefen.CWW.CWWLib.FirmwareUpgrade.DeviceFileDistributionDataAccess.getPrinterIdsByTaskId(taskId);
                }
            }
            else
            {
                printerIdList = Obrefen.CWW.CWWLib.FirmwareUpgrade.DeviceFileDistributionDataAccess.getPrinterIdsByTaskId(taskId);
            }

            // printerIdList has been assigned on every branch above; a null returned by a data
            // call would throw here.
            for (int i = 0; i < printerIdList.Count; i++)
            {
                // Each printer gets its upgrade status id for this task, looked up one query per
                // printer.
                Obrefen.CWW.CWWLib.FirmwareUpgrade.RemoteServicesDevice rsd = new CWWLib.FirmwareUpgrade.RemoteServicesDevice(Obrefen.CWW.CWWLib.FirmwareUpgrade.DeviceFileDistributionDataAccess.getPrinterUpgradeStatusId(printerIdList[i], taskId), printerIdList[i]);
                // All devices share the single Task instance created at the start of the method.
                rsd.Parent = task;
                retVal.Add(rsd);
            }

            return retVal;
        }

        /// <summary>
        /// Gets a collection of remote services devices based on operation status
        /// Will be used to recover upgrades that were left in the verifying state
        /// </summary>
        /// <param name="operationStatus">The status to search for</param>
        /// <returns>A collection of devices</returns>
        public static RemoteServicesDeviceCollection getRemoteServicesDeviceCollection(FirmwareUpgradeEnums.PrinterUpgradeStatus operationStatus)
        {
            RemoteServicesDeviceCollection retVal = new RemoteServicesDeviceCollection();

            //Get the status ids of the upgrades in the given operation status
            List<int> statusIds = Obrefen.CWW.CWWLib.FirmwareUpgrade.PrinterUpgradeFactoryDataAccess.getAllPrinterUpgradesByOpStatus(operationStatus);

            //Build an RSD object for each status and return the list
            for (int i = 0; i < statusIds.Count; i++)
            {
                int printerId = Obrefen.CWW.CWWLib.FirmwareUpgrade.PrinterUpgradeFactoryDataAccess.getPrinterUpgradePrinterId(statusIds[i]);
                // Printer and task are read separately from the same status id, which costs two
                // queries per status.
                int taskId = Obrefen.CWW.CWWLib.FirmwareUpgrade.PrinterUpgradeFactoryDataAccess.getPrinterUpgradeTaskId(statusIds[i]);
                // The status id is looked up again from the printer and task rather than reusing
                // statusIds[i]; a different row can come back if several statuses exist for that
                // pair.
                Obrefen.CWW.CWWLib.FirmwareUpgrade.RemoteServicesDevice rsd = new CWWLib.FirmwareUpgrade.RemoteServicesDevice(Obrefen.CWW.CWWLib.FirmwareUpgrade.DeviceFileDistributionDataAccess.getPrinterUpgradeStatusId(printerId, taskId), printerId);
                // A separate Task is loaded for each device, even when devices share a task.
                rsd.Parent = new Obrefen.CWW.CWWLib.FirmwareUpgrade.Task(taskId, false);
                retVal.Add(rsd);
            }

            return retVal;
        }
    }
}
