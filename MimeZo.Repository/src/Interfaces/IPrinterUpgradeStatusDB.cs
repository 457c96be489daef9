using MimeZo.Models;
using PrinterUpgradePostStatus = MimeZo.Models.PrinterUpgradePostStatus;
using PrinterUpgradeStatus = MimeZo.Models.PrinterUpgradeStatus;
using System;
using System.Collections.Generic;
using System.Data;
using static MimeZo.Models.FirmwareEnums;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for PrinterUpgradeStatusDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.PrinterUpgradeStatusDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IPrinterUpgradeStatusDB
    {
        List<PrinterUpgradeStatus> GetPrinterUpgradeStatusByTaskId(int Id);
        List<PrinterUpgradePostStatus> GetPostStatusById(int pusID);
        void AddUpgradePrinters(int printerID, int taskId);
        void AddPrinterUpgradePostStatus(int printerUpgradeStatusID, int checkEveryTotal, int status);
        DataTable GetDataTableByTaskId(int taskId);
        PrinterUpgradeStatus GetSinglePrinterUpgrade(int pusID);
    }
}
