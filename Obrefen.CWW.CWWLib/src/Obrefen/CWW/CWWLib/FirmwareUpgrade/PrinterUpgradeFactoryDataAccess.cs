#region Using Directives

using System;
using System.Collections.Generic;

#endregion // Using Directives


namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// Data Access Layer to for Printer Upgrades
    /// </summary>
    public class PrinterUpgradeFactoryDataAccess : Obrefen.CWW.CWWLib.FirmwareUpgrade.FirmwareUpgradeBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PrinterUpgradeFactoryDataAccess()
        {
        }

        #region Statics
        /// <summary>
        /// Gets the printer ids for the specified task via the task Id
        /// </summary>
        /// <param name="taskId">Id of teh task to get printer ids from</param>
        /// <returns>List of printer id's</returns>
        public static List<int> getPrinterIdsByTaskId(int taskId)
        {
            PrinterUpgradeStatusDB puStatusDB = new PrinterUpgradeStatusDB(GS.Dsn);
            return puStatusDB.getPrinterIdsByTaskId(taskId);
        }

        /// <summary>
        /// Gets the Upgrade type enum by printer id
        /// </summary>
        /// <param name="printerId">Printer id of the printer</param>
        /// <param name="manufacturerID">Manufacturer if of the printer</param>
        /// <param name="taskId">Id of the task</param>
        /// <returns>An Enum for the Printer Upgrade Type</returns>
        public static FirmwareUpgradeEnums.PrinterUpgradeType getUpgradeTypeByPrinterId(int printerId, int manufacturerID, int taskId)
        {
            PrinterUpgradeStatusDB puStatusDB = new PrinterUpgradeStatusDB(GS.Dsn);
            // The stored integer is cast straight to the enum with no range check, so a value with
            // no matching member still comes back as that raw number.
            return (FirmwareUpgradeEnums.PrinterUpgradeType)puStatusDB.getUpgradeTypeByPrinterId(printerId, manufacturerID, taskId);
        }

        /// <summary>
        /// Gets the manufacturer id for a task
        /// </summary>
        /// <param name="taskId">Task Id of the upgrade to get the manufacturer for</param>
        /// <returns>The id fr the manufacturer</returns>
        public static int getManufacturerByTaskID(string taskId)
        {
            PrinterUpgradeFileDB puFileDB = new PrinterUpgradeFileDB(GS.Dsn);
            return puFileDB.getManufacturerByTaskID(taskId);
        }

        /// <summary>
        /// Gets the is Patch enabled for task
        /// </summary>
        /// <param name="taskId">Task Id of the upgrade to check</param>
        /// <returns>Is Enabled</returns>
        public static bool getFirmwarePolicyPatchEnabledByTaskID(int taskId)
        {
            PrinterUpgradeFileDB puFileDB = new PrinterUpgradeFileDB(GS.Dsn);
            return puFileDB.getFirmwarePolicyPatchEnabledByTaskID(taskId);
        }

        /// <summary>
        /// Gets the upgrade url from enum.
        /// Please note that it does not know the whole URL needed to complete the upgrade over the network.
        /// It only has the command portion to be used in an expanded UrL.
        /// </summary>
        /// <param name="enumer">Printer Upgrade type to get url for.</param>
        /// <returns>String representing the URL command to be expanded</returns>
        public static string getPrinterUpgradeURL(FirmwareUpgradeEnums.PrinterUpgradeType enumer)
        {
            PrinterUpgradeTypeDB puTypeDB = new PrinterUpgradeTypeDB(GS.Dsn);
            // The enum's underlying integer is used as the type id, so enum values must stay
            // aligned with the type ids stored in the database.
            return puTypeDB.getPrinterURLByTypeId((int)enumer);
        }

        /// <summary>
        /// Gets the ID for a specific upgrade via its associated printer ID and task ID
        /// </summary>
        /// <param name="printerId">The Id of the printer</param>
        /// <param name="taskId">The Id of the task</param>
        /// <returns>The id of the requested upgrade</returns>
        public static int getPrinterUpgradeStatusId(int printerId, int taskId)
        {
            // -1 is overwritten by the DB call's result, so any not-found value comes from that
            // call rather than from this default.
            int retVal = -1;
            PrinterUpgradeStatusDB puStatusDB = new PrinterUpgradeStatusDB(GS.Dsn);
            retVal = puStatusDB.getPrinterUpgradeStatusId(printerId, taskId);
            return retVal;
        }

        /// <summary>
        /// Gets the ID for a getting all of the printer upgrades VERIFYING in the database
        /// </summary>
        /// <returns>The id of the printers verifying upgrades</returns>
        public static List<int> getVerifyingPrinterUpgrades()
        {
            PrinterUpgradeStatusDB puStatusDB = new PrinterUpgradeStatusDB(GS.Dsn);
            return puStatusDB.getAllVerifyingPrinterUpgrades();
        }

        /// <summary>
        /// Gets the Task Id for a specific upgrade via its status ID
        /// </summary>
        /// <param name="statusId">The Id of the upgrade status</param>
        /// <returns>The task id of the requested upgrade</returns>
        public static int getPrinterUpgradeTaskId(int statusId)
        {
            PrinterUpgradeStatusDB puStatusDB = new PrinterUpgradeStatusDB(GS.Dsn);
            return puStatusDB.getTaskId(statusId);
        }

        /// <summary>
        /// Gets the Printer Id for a specific upgrade via its status ID
        /// </summary>
        /// <param name="statusId">The Id of the upgrade status</param>
        /// <returns>The printer id of the requested upgrade</returns>
        public static int getPrinterUpgradePrinterId(int statusId)
        {
            PrinterUpgradeStatusDB puStatusDB = new PrinterUpgradeStatusDB(GS.Dsn);
            return puStatusDB.getPrinterId(statusId);
        }

        /// <summary>
        /// Gets the input control name from enum.
        /// </summary>
        /// <param name="enumer">Printer Upgrade type.</param>
        /// <returns>String representing the control name</returns>
        public static string getPrinterUpgradeInputControlName(FirmwareUpgradeEnums.PrinterUpgradeType enumer)
        {
            PrinterUpgradeTypeDB puStatusDB = new PrinterUpgradeTypeDB(GS.Dsn);
            // Lookup keyed on the enum's integer value, as with the URL lookup above.
            return puStatusDB.getPrinterControlName((int)enumer);
        }

        /// <summary>
        /// Gets the input control .axf name from enum.
        /// </summary>
        /// <param name="enumer">Printer Upgrade type.</param>
        /// <returns>String representing the control .axf name</returns>
        public static string getPrinterUpgradeInputContorlNameAxf(FirmwareUpgradeEnums.PrinterUpgradeType enumer)
        {
            PrinterUpgradeTypeDB puTypeDB = new PrinterUpgradeTypeDB(GS.Dsn);
            return puTypeDB.getPrinterControlNameAxf((int)enumer);
        }

        /// <summary>
        /// Gets the ids of the printer upgrades for a specifc operation status
        /// </summary>
        /// <param name="operationStatus">The operation status to search for</param>
        /// <returns>List of printer upgrade status ids</returns>
        public static List<int> getAllPrinterUpgradesByOpStatus(FirmwareUpgradeEnums.PrinterUpgradeStatus operationStatus)
        {
            PrinterUpgradeStatusDB puDB = new PrinterUpgradeStatusDB(GS.Dsn);
            // Returns status ids, not printer ids; resolve them with getPrinterUpgradePrinterId
            // and getPrinterUpgradeTaskId.
            return puDB.getAllPrinterUpgradesByOpStatus((int)operationStatus);
        }
        #endregion Statics
    }
}
