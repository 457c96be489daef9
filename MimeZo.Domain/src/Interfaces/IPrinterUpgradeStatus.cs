using System.Collections.Generic;
using MimeZo.Models;
using static MimeZo.Models.FirmwareEnums;
using PrinterUpgradeStatus = MimeZo.Models.PrinterUpgradeStatus;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Contract for reading firmware upgrade status for each printer in a task.
    /// </summary>
    public interface IPrinterUpgradeStatus
    {
        IList<PrinterUpgradeStatus> GetPrinterUpgradeList(int taskId);
        /// <summary>
        /// Results are narrowed by pre-status, send status, and the original and final firmware
        /// strings.
        /// </summary>
        IList<ResultDetails> GetResultDetailsList(int taskId, PrinterUpgradePreStatus preStatus, PrinterUpgradeSendStatus sendStatus, string originalFW, string finalFW);
        /// <summary>
        /// Looks up one status row by its own id, not by a task id.
        /// </summary>
        PrinterUpgradeStatus GetPreAndSendStatus(int pusId);
    }
}
