using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.PrinterClone
{
    public class PrinterCloneFactoryDataAccess : PrinterCloneBase
    {
        public PrinterCloneFactoryDataAccess() { }

        /// <summary>
        /// Each helper builds a new database object from the current DSN on every call.
        /// </summary>
        public static List<int> getPrinterIdsByTaskId(int taskId)
        {
            PrinterCloneStatusDB pcsDB = new PrinterCloneStatusDB(GS.Dsn);
            return pcsDB.getPrinterIdsByTaskId(taskId);
        }

        public static int getManufacturerByTaskID(string taskId)
        {
            PrinterUpgradeFileDB pufDB = new PrinterUpgradeFileDB(GS.Dsn);
            return pufDB.getManufacturerByTaskID(taskId);
        }

        public static string getPrinterUpgradeURL(PrinterCloneEnums.PrinterCloneType enumer)
        {
            PrinterUpgradeTypeDB putDB = new PrinterUpgradeTypeDB(GS.Dsn);
            return putDB.getPrinterURLByTypeId((int)enumer);
        }

        /// <summary>
        /// Returns -1 only if the database call itself returns -1. The starting value is always
        /// overwritten.
        /// </summary>
        public static int getPrinterCloneStatusId(int printerId, int taskId)
        {
            int printerCloneStatusId = -1;
            PrinterCloneStatusDB pcsDB = new PrinterCloneStatusDB(GS.Dsn);
            printerCloneStatusId = pcsDB.getPrinterCloneStatusId(printerId, taskId);
            return printerCloneStatusId;
        }

        public static List<int> getVerifyingPrinterUpgrades()
        {
            PrinterCloneStatusDB pcsDB = new PrinterCloneStatusDB(GS.Dsn);
            return pcsDB.getAllVerifyingPrinterClones();
        }

        public static int getPrinterUpgradeTaskId(int statusId)
        {
            PrinterCloneStatusDB pcsDB = new PrinterCloneStatusDB(GS.Dsn);
            return pcsDB.getTaskId(statusId);
        }

        public static int getPrinterUpgradePrinterId(int statusId)
        {
            PrinterCloneStatusDB pcsDB = new PrinterCloneStatusDB(GS.Dsn);
            return pcsDB.getPrinterId(statusId);
        }

        public static string getPrinterUpgradeInputControlName(PrinterCloneEnums.PrinterCloneType enumer)
        {
            PrinterUpgradeTypeDB pucDB = new PrinterUpgradeTypeDB(GS.Dsn);
            return pucDB.getPrinterControlName((int)enumer);
        }

        /// <summary>
        /// The name is spelled this way in the source, and callers must use it as it stands.
        /// </summary>
        public static string getPrinterUpgradeInputContorlNameAxf(PrinterCloneEnums.PrinterCloneType enumer)
        {
            PrinterUpgradeTypeDB pucDB = new PrinterUpgradeTypeDB(GS.Dsn);
            return pucDB.getPrinterControlNameAxf((int)enumer);
        }
    }
}
