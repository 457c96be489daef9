namespace MimeZo.Repository
{
    using System.Data;
    using System.Collections.Generic;
    using Repository.Interfaces;
    using MimeZo.Models;

    /// <summary>
    /// Repository for per-printer upgrade status rows and their post-upgrade check status.
    /// </summary>
    public class PrinterUpgradeStatusDB : BaseDB
    {
        private IPrinterUpgradeStatusDB oPrinterUpgadeStatusDB;

        public PrinterUpgradeStatusDB()
        {
            oPrinterUpgadeStatusDB = GetDataAccessObject<IPrinterUpgradeStatusDB>();
        }

        public List<PrinterUpgradeStatus> GetPrintersUpgradeStatus(int taskId)
        {
            return oPrinterUpgadeStatusDB.GetPrinterUpgradeStatusByTaskId(taskId);
        }

        public List<PrinterUpgradePostStatus> GetPrinterUpgradePostStatus(int pusID)
        {
            return oPrinterUpgadeStatusDB.GetPostStatusById(pusID);
        }

        public void AddUpgradePrinters(int printerID, int taskId)
        {
            oPrinterUpgadeStatusDB.AddUpgradePrinters(printerID, taskId);
        }

        /// <summary>
        /// Adds a post-upgrade status entry for one printer upgrade status row, with its check
        /// total and status code.
        /// </summary>
        public void AddPrinterUpgradePostStatus(int printerUpgradeStatusID, int checkEveryTotal, int status)
        {
            oPrinterUpgadeStatusDB.AddPrinterUpgradePostStatus(printerUpgradeStatusID, checkEveryTotal, status);
        }

        /// <summary>
        /// Returns the task's status as a raw DataTable rather than mapped models, unlike
        /// GetPrintersUpgradeStatus.
        /// </summary>
        public DataTable GetDataTableByTaskId(int taskId)
        {
            return oPrinterUpgadeStatusDB.GetDataTableByTaskId(taskId);
        }

        public PrinterUpgradeStatus GetSinglePrinterUpgrade(int pusID)
        {
            return oPrinterUpgadeStatusDB.GetSinglePrinterUpgrade(pusID);
        }
    }
}
