using System;
using System.Collections.Generic;
using MimeZo.Domain.Interfaces;
using MimeZo.Internationalization;
using MimeZo.Models;
using MimeZo.Repository;
using static MimeZo.Models.FirmwareEnums;
using PrinterUpgradeStatus = MimeZo.Models.PrinterUpgradeStatus;
using PrinterUpgradePostStatus = MimeZo.Models.PrinterUpgradePostStatus;

namespace MimeZo.Domain
{
    /// <summary>
    /// Reads the per-printer upgrade status of a firmware task and its check-by-check details.
    /// </summary>
    public class PrinterUpgradeStatusManager : IPrinterUpgradeStatus
    {
        private readonly PrinterUpgradeStatusDB printerUpgradeStatusDB = new PrinterUpgradeStatusDB();

        public List<PrinterUpgradeStatus> GetPrinterUpgradeList(int taskId)
        {
            return printerUpgradeStatusDB.GetPrintersUpgradeStatus(taskId);
        }

        IList<PrinterUpgradeStatus> IPrinterUpgradeStatus.GetPrinterUpgradeList(int taskId)
        {
            return GetPrinterUpgradeList(taskId);
        }

        public PrinterUpgradeStatus GetPreAndSendStatus(int pusId)
        {
            return printerUpgradeStatusDB.GetSinglePrinterUpgrade(pusId);
        }

        /// <summary>
        /// One row for the check before sending (with the firmware found then), one for the
        /// sending, one for each check after it (with the minutes it ran at), and one for the
        /// firmware found at the end when there is one.
        /// </summary>
        public IList<ResultDetails> GetResultDetailsList(int taskId, PrinterUpgradePreStatus preStatus, PrinterUpgradeSendStatus sendStatus, string originalFW, string finalFW)
        {
            var details = new List<ResultDetails>();
            details.Add(new ResultDetails { Status = StringLocalizer.getString(preStatus.Description()), StatusResult = originalFW });
            details.Add(new ResultDetails { Status = StringLocalizer.getString(sendStatus.Description()), StatusResult = string.Empty });
            foreach (PrinterUpgradePostStatus postStatus in printerUpgradeStatusDB.GetPrinterUpgradePostStatus(taskId))
            {
                details.Add(new ResultDetails
                {
                    Status = StringLocalizer.getString(postStatus.Status.Description()),
                    StatusResult = string.Format(StringLocalizer.getString("SDE_STATUS_10_MINUTES"), postStatus.CheckEveryTotal)
                });
            }
            if (!String.IsNullOrEmpty(finalFW))
            {
                details.Add(new ResultDetails { Status = StringLocalizer.getString("SDE_FINAL_FIRMWARE"), StatusResult = finalFW });
            }
            return details;
        }
    }
}
