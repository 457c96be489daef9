/*
 * Builds the list of per-printer firmware upgrade objects that a task will work through, one
 * object per printer whose upgrade protocol resolves to one of four kinds.
 * getPrinterUpgradeCollection picks the printer ids from the task's policy or from the task's
 * stored list, depending on the platform family and the task's state. It then turns each id into a
 * Direct, Http, Tftp or Ftp upgrade object, with the caller's task as parent.
 * getVerifyingPrinterUpgradeCollection instead starts from upgrade records that are still
 * verifying and works out each one's printer and task. Both methods share the HTTP control names
 * that are loaded into static fields.
 */
using System.Collections.Generic;
using System;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    public class PrinterUpgradeFactory
    {
        /// <summary>
        /// These four names are read from the data layer once, when the class is first used, and
        /// then reused for every HTTP upgrade. A change to the stored names therefore only shows up
        /// after the process restarts.
        /// </summary>
        static string controlNameM20 = PrinterUpgradeFactoryDataAccess.getPrinterUpgradeInputControlName(FirmwareUpgradeEnums.PrinterUpgradeType.HttpM20);
        static string contorlNamePhaser = PrinterUpgradeFactoryDataAccess.getPrinterUpgradeInputControlName(FirmwareUpgradeEnums.PrinterUpgradeType.HttpPhaser);

        static string contorlNameAxfM20 = PrinterUpgradeFactoryDataAccess.getPrinterUpgradeInputContorlNameAxf(FirmwareUpgradeEnums.PrinterUpgradeType.HttpM20);
        static string controlNameAxfPhaser = PrinterUpgradeFactoryDataAccess.getPrinterUpgradeInputContorlNameAxf(FirmwareUpgradeEnums.PrinterUpgradeType.HttpPhaser);




        /// <summary>
        /// Printers whose upgrade type matches none of the four branches are skipped without a log
        /// entry, so the result can be shorter than the id list. Every object gets aTask as Parent.
        /// </summary>
        public static PrinterUpgradeCollection getPrinterUpgradeCollection(int taskId, Task aTask)
        {
            PrinterUpgradeCollection printerUpgrades = new PrinterUpgradeCollection();
            List<int> printerIds = null;
            // Stays false unless a policy is loaded below. Tasks without a policy, and tasks that
            // read their ids from storage, never enable patching here.
            bool fwPatchEnabled = false;

            // R5.12: fwauditcheck - when task is initiated for audit, it will restricted to printers based on Policy settings
            if ((int)ApplicationEntitlement.getInstance().PlatformFamily != 0)
            {
                // The policy path is taken only when the task has a PolicyId and its status is not
                // Running. A Running task reuses the printer list already stored for it.
                if (aTask.PolicyId.HasValue && aTask.Status != FirmwareUpgradeEnums.TaskStatus.Running)
                {
                    // upgrade based on policy settings
                    FirmwarePolicy policy = aTask.m_pufpDb.GetFirmwarePolicyById(aTask.PolicyId.Value);
                    // The patch flag comes from the policy even when the policy is not bound to
                    // groups.
                    fwPatchEnabled = policy.EnableFirmwarePatch;
                    if (policy.BindPolicyWithGroups == true)
                    {
                        // This runs before any printer ids are chosen and receives the same policy
                        // object that the branches below read.
                        aTask.VerifyFPPrinterUpgradeGroupChanges(Convert.ToInt32(aTask.PolicyId), policy);

                        if (policy.PolicyType == (int)FirmwareUpgradeEnums.FirmwarePolicyType.MonitorAndUpgrade)
                        {
                            // Firmware Audit Policy: use FirmwareUpgradeAuditCheck.Status to setup upgrade task
                            PrinterUpgradeAuditCheckDB upgradeAuditCheckDB = new PrinterUpgradeAuditCheckDB(aTask.Dsn);
                            // For a monitor-and-upgrade policy, only printers that the audit data
                            // lists as non-compliant are upgraded.
                            printerIds = upgradeAuditCheckDB.GetNonCompliantPrinters(aTask.PolicyId.Value);
                        }
                        else if (policy.PolicyType == (int)FirmwareUpgradeEnums.FirmwarePolicyType.Upgrade)
                        {
                            // Firmware Upgrade Policy: use PrinterUpgradePolicyGroups to setup upgrade task
                            PrinterUpgradePolicyGroupsDB upgradePolicyGroupsDB = new PrinterUpgradePolicyGroupsDB(aTask.Dsn);
                            List<int> policyUpgradeGroupsIds = upgradePolicyGroupsDB.GetByPolicyId(aTask.PolicyId.Value);
                            // For an upgrade policy, ids come from the policy's model selection
                            // string, narrowed to the groups linked to the policy.
                            printerIds = SchedFirmwareMonitor.GetPrinterIdList(policy.ModelSelectString, policyUpgradeGroupsIds, aTask.Dsn);
                        }
                        else
                        {
                            // Applicable for Both Types: Job is not executed
                            printerIds = new List<int>();
                        }
                    }
                    else
                    {
                        // A policy that is not bound to groups falls back to the task's stored
                        // printer list, but its patch flag still applies.
                        printerIds = PrinterUpgradeFactoryDataAccess.getPrinterIdsByTaskId(taskId);
                    }
                }
                else
                {
                    // upgrade state is retrieved from database for an resumed task i/e. Running or Paused
                    printerIds = PrinterUpgradeFactoryDataAccess.getPrinterIdsByTaskId(taskId);
                }
            }
            else
            {
                // When PlatformFamily is zero, policies are ignored and the stored list is always
                // used.
                printerIds = PrinterUpgradeFactoryDataAccess.getPrinterIdsByTaskId(taskId);
            }
            // end: fwauditcheck

            // Create Printer Upgrade Object for Each Printer
            for (int i = 0; i < printerIds.Count; i++)
            {
                // This depends only on taskId, so every pass returns the same value. It is looked
                // up again on each pass, once per printer.
                int manufacturerID = PrinterUpgradeFactoryDataAccess.getManufacturerByTaskID(taskId.ToString());
                // Get printer upgrade type and printer upgrade status
                FirmwareUpgradeEnums.PrinterUpgradeType printerUpgradeType =
                    PrinterUpgradeFactoryDataAccess.getUpgradeTypeByPrinterId(printerIds[i], manufacturerID, taskId);

                PrinterUpgrade printerUpgradeObj = null;
				
                // Each branch sets Parent and FirmwarePatchEnabled before adding, so every added
                // object carries both.
                if (printerUpgradeType == FirmwareUpgradeEnums.PrinterUpgradeType.DirectConnection)
                {
                    printerUpgradeObj = new DirectPrinterUpgrade(PrinterUpgradeFactoryDataAccess.getPrinterUpgradeStatusId(printerIds[i], taskId), printerIds[i]);
                    printerUpgradeObj.Parent = aTask;
                    printerUpgradeObj.FirmwarePatchEnabled = fwPatchEnabled;
                    printerUpgrades.Add(printerUpgradeObj);
                }
                else if (printerUpgradeType == FirmwareUpgradeEnums.PrinterUpgradeType.HttpM20 || printerUpgradeType == FirmwareUpgradeEnums.PrinterUpgradeType.HttpPhaser)
                {
                    // HttpM20 and HttpPhaser share one class. The URL and both control names are
                    // what tell the two types apart.
                    printerUpgradeObj = new HttpPrinterUpgrade(
                        PrinterUpgradeFactoryDataAccess.getPrinterUpgradeStatusId(printerIds[i], taskId),
                        printerIds[i], 
                        PrinterUpgradeFactoryDataAccess.getPrinterUpgradeURL(printerUpgradeType), 
                        getControlName(printerUpgradeType),
                        getControlNameAxf(printerUpgradeType)
                        );
                    printerUpgradeObj.Parent = aTask;
                    printerUpgradeObj.FirmwarePatchEnabled = fwPatchEnabled;
                    printerUpgrades.Add(printerUpgradeObj);
                }
                else if (printerUpgradeType == FirmwareUpgradeEnums.PrinterUpgradeType.Tftp)
                {
                    printerUpgradeObj = new TftpPrinterUpgrade(PrinterUpgradeFactoryDataAccess.getPrinterUpgradeStatusId(printerIds[i], taskId), printerIds[i]);
                    printerUpgradeObj.Parent = aTask;
                    printerUpgradeObj.FirmwarePatchEnabled = fwPatchEnabled;
                    printerUpgrades.Add(printerUpgradeObj);
                }
                else if (printerUpgradeType == FirmwareUpgradeEnums.PrinterUpgradeType.Ftp)
                {
                    printerUpgradeObj = new FtpPrinterUpgrade(PrinterUpgradeFactoryDataAccess.getPrinterUpgradeStatusId(printerIds[i], taskId), printerIds[i]);
                    printerUpgradeObj.Parent = aTask;
                    printerUpgradeObj.FirmwarePatchEnabled = fwPatchEnabled;
                    printerUpgrades.Add(printerUpgradeObj);
                }
            }
            return printerUpgrades;
        }

        /// <summary>
        /// Takes no task. Each id returned is a printer upgrade record id, not a printer id, and is
        /// resolved below to its printer and task.
        /// </summary>
        public static PrinterUpgradeCollection getVerifyingPrinterUpgradeCollection()
        {
            PrinterUpgradeCollection printerUpgrades = new PrinterUpgradeCollection();
            List<int> printerUpgradeIds = PrinterUpgradeFactoryDataAccess.getVerifyingPrinterUpgrades();

            // Create Printer Upgrade Object for Each PrinterUpgrade
            for (int i = 0; i < printerUpgradeIds.Count; i++)
            {
                int printerID = PrinterUpgradeFactoryDataAccess.getPrinterUpgradePrinterId(printerUpgradeIds[i]);
                int taskId = PrinterUpgradeFactoryDataAccess.getPrinterUpgradeTaskId(printerUpgradeIds[i]);
                int manufacturerID = PrinterUpgradeFactoryDataAccess.getManufacturerByTaskID(taskId.ToString());
                // Get printer upgrade type and printer upgrade status
                bool fwPatchEnabled = PrinterUpgradeFactoryDataAccess.getFirmwarePolicyPatchEnabledByTaskID(taskId);
                FirmwareUpgradeEnums.PrinterUpgradeType printerUpgradeType =
                    PrinterUpgradeFactoryDataAccess.getUpgradeTypeByPrinterId(printerID, manufacturerID, taskId);

                PrinterUpgrade printerObj = null;
                // Parent and the patch flag are set once, after the branches, so that an unknown
                // type can be handled separately.
                if (printerUpgradeType == FirmwareUpgradeEnums.PrinterUpgradeType.DirectConnection)
                {
                    printerObj = new DirectPrinterUpgrade(PrinterUpgradeFactoryDataAccess.getPrinterUpgradeStatusId(printerID, taskId), printerID);
                }
                else if (printerUpgradeType == FirmwareUpgradeEnums.PrinterUpgradeType.HttpM20 || printerUpgradeType == FirmwareUpgradeEnums.PrinterUpgradeType.HttpPhaser)
                {
                    printerObj = new HttpPrinterUpgrade(
                        PrinterUpgradeFactoryDataAccess.getPrinterUpgradeStatusId(printerID, taskId), printerID,
                        PrinterUpgradeFactoryDataAccess.getPrinterUpgradeURL(printerUpgradeType),
                        getControlName(printerUpgradeType),
                        getControlNameAxf(printerUpgradeType)
                    );
                }
                else if (printerUpgradeType == FirmwareUpgradeEnums.PrinterUpgradeType.Tftp)
                {
                    printerObj = new TftpPrinterUpgrade(PrinterUpgradeFactoryDataAccess.getPrinterUpgradeStatusId(printerID, taskId), printerID);
                }
                else if (printerUpgradeType == FirmwareUpgradeEnums.PrinterUpgradeType.Ftp)
                {
                    printerObj = new FtpPrinterUpgrade(PrinterUpgradeFactoryDataAccess.getPrinterUpgradeStatusId(printerID, taskId), printerID);
                }

                if (printerObj != null)
                {
                    // A new Task is built for each upgrade, so two upgrades of the same task get
                    // separate Task instances.
                    printerObj.Parent = new Task(taskId, true);
                    printerObj.FirmwarePatchEnabled = fwPatchEnabled;
                    printerUpgrades.Add(printerObj);
                }
                else
                {
                    // else: something has gone wrong:
                    int printerUpgradeStatusId = PrinterUpgradeFactoryDataAccess.getPrinterUpgradeStatusId(printerID, taskId);
                    // An unresolved protocol is marked Failed in storage and left out of the
                    // result. Because its status changes, it should not come back on the next
                    // verifying query, provided that query filters on status.
                    PrinterUpgradeDataAccess printerUpgradeWithUnknownProtocol = new PrinterUpgradeDataAccess(printerUpgradeStatusId, printerID);
                    printerUpgradeWithUnknownProtocol.OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;

                    TaskDataAccess taskWithIssue = new TaskDataAccess(taskId);
                    // The log message includes the task name, task id and printer id, so the
                    // failing record can be found.
                    ErrorLog.getInstance().logError(String.Format("Unable to find matching PrinterUpgradeType taskName={0} setting status=Failed, taskId={1}, printerId={2}, delete the upgrade task and try again", taskWithIssue.TaskName, taskId, printerID));
                }
            }
            return printerUpgrades;
        }


        /// <summary>
        /// Any type other than HttpM20 returns the Phaser name. Both callers pass only HttpM20 or
        /// HttpPhaser, so for example HttpPhaser maps to contorlNamePhaser.
        /// </summary>
        private static string getControlName(FirmwareUpgradeEnums.PrinterUpgradeType type)
        {
            string contorlName = null;
            if (type == FirmwareUpgradeEnums.PrinterUpgradeType.HttpM20)
            { // 4x2
                contorlName = controlNameM20;
            }
            else
            { // 4x3
                contorlName = contorlNamePhaser;
            }
            return contorlName;
        }

        /// <summary>
        /// Mirrors getControlName for the second control name: HttpM20 gives contorlNameAxfM20, and
        /// every other type gives controlNameAxfPhaser.
        /// </summary>
        private static string getControlNameAxf(FirmwareUpgradeEnums.PrinterUpgradeType type)
        {
            string controlNameAxf = null;
            if (type == FirmwareUpgradeEnums.PrinterUpgradeType.HttpM20)
            { // 4x2
                controlNameAxf = contorlNameAxfM20;
            }
            else
            { // 4x3
                controlNameAxf = controlNameAxfPhaser;
            }
            return controlNameAxf;
        }
    }
}
