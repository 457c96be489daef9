// CWWLib's PrinterUpgradeTask (not among the files), written from its callers: TableControlUtils shows a firmware
// upgrade task's status column as text, CommandHandlerUpgradeDevice cancels a task, TaskDataAccess reads the task's stored (encrypted) device user name and
// password, and the upgrade pages encrypt what the user types before it is stored. The status numbers are
// FirmwareUpgradeEnums.TaskStatus; the texts are the ones DeploymentTaskStatus names for the same states.
using System;

namespace Obrefen.CWW.CWWLib
{
    public class PrinterUpgradeTask : Base
    {
        /// <summary>Task statuses a user sets (stored as FirmwareUpgradeEnums.TaskStatus): a cancelled task is stopped.</summary>
        public enum UserStatus
        {
            Cancelled = FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Stopped
        }

        public PrinterUpgradeTask(IGlobalSettings GS)
            : base(GS)
        {
        }

        /// <summary>Text of a task status; an unknown number gives an empty string.</summary>
        public static string statusToString(int intStatus, LanguageDictionary LangObject, string LangID)
        {
            string status = string.Empty;
            switch ((FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus)intStatus)
            {
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Pending:
                    status = LangObject.getStringByEnumName(LangID, "SDE_PENDING");
                    break;
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Running:
                    status = LangObject.getStringByEnumName(LangID, "SDE_RUNNING");
                    break;
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Verifying:
                    status = LangObject.getStringByEnumName(LangID, "SDE_VERIFYING");
                    break;
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Completed:
                    status = LangObject.getStringByEnumName(LangID, "SDE_COMPLETED");
                    break;
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Stopped:
                    status = LangObject.getStringByEnumName(LangID, "SDE_STOPPED1");
                    break;
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Error:
                    status = LangObject.getStringByEnumName(LangID, "SDE_ERROR");
                    break;
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.CompletedErrors:
                    status = LangObject.getStringByEnumName(LangID, "SDE_COMPLETED_ERRORS1");
                    break;
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.UnhandledError:
                    status = LangObject.getStringByEnumName(LangID, "SDE_GENERAL_ERROR_OCCURED");
                    break;
                case FirmwareUpgrade.FirmwareUpgradeEnums.TaskStatus.Hold:
                    status = LangObject.getStringByEnumName(LangID, "SDE_HOLD");
                    break;
            }
            return status;
        }

        /// <summary>Encrypts a device user name or password for storing with the task.</summary>
        public static string getEncrypted(string plainText)
        {
            return Crypt.encryptString(plainText);
        }

        /// <summary>Decrypts a device user name or password stored with the task.</summary>
        public static string getDecrypted(string encryption)
        {
            return Crypt.decryptString(encryption);
        }

        /// <summary>The task's row (pt_* columns, pt_status among them), which the upgrade status pages show.</summary>
        public System.Data.DataTable getTask(int taskId)
        {
            return new PrinterUpgradeTaskDB(GS.Dsn).getTaskTable(taskId);
        }
    }
}
