using System;
using System.IO;
using MimeZo.Services.API.Client;
using MimeZo.Services.API.Client.Constants;
using static Obrefen.CWW.CWWLib.FirmwareUpgrade.FirmwareUpgradeEnums;
using static Obrefen.CWW.CWWLib.FirmwareUpgrade.Task;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// Sends the firmware file to one device over FTP and maps the transfer output onto send and
    /// operation statuses.
    /// </summary>
    public class FtpPrinterUpgrade : PrinterUpgrade
    {
        public override void upgrade()
        {
            try
            {
                // Each status assignment below writes straight to the database, so the device
                // shows as Sending before the upload starts.
                string ftuResult = string.Empty;
                LogSource logSource = LogSource.VERBOSE_LOGGING;
                OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Sending;
                SendStatus = PrinterUpgradeSendStatus.Sending;
                string filePath = Path.GetDirectoryName(Parent.PathAndFileName);
                FtpUpload thisFtpUpload = new FtpUpload
                {
                    HostName = IPAddress,
                    Username = DeviceUserName,
                    CodeWord = DeviceCodeWord,
                    FirmwareUpgradeBinFile = Parent.PathAndFileName,
                    FilePath = filePath,
                    FTPCommandFile = Path.Combine(filePath, $"FTP_{ IPAddress.Replace(".", "")}.ftp"),
                    BatchFile = Path.Combine(filePath, $"BATCH_{IPAddress.Replace(".", "")}.bat"),
                    LogFile = filePath
                };
                VerboseLogger.logVerboseInfo($"FtpPrinterUpgrade -> upgrade >  Starting Upload File through FTP for the device - { IPAddress }", logSource);
                thisFtpUpload.UploadFile(out ftuResult);
                // When the upload yields no output, the statuses stay at Sending and the command
                // and batch files are not deleted.
                if (!string.IsNullOrEmpty(ftuResult))
                {
                    // Matching is case sensitive and in this order; only a successful transfer
                    // moves on to Verifying, and any unknown text counts as a general error.
                    if (ftuResult.Contains("transfer complete"))
                    {
                        SendStatus = PrinterUpgradeSendStatus.Completed;
                        OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying;
                    }
                    else if (ftuResult.Contains("login incorrect"))
                    {
                        SendStatus = PrinterUpgradeSendStatus.LoginFailed;
                        OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    }
                    else if (ftuResult.Contains("failed to establish connection"))
                    {
                        SendStatus = PrinterUpgradeSendStatus.CommunicationsError;
                        OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    }
                    else if (ftuResult.Contains("not connected."))
                    {
                        SendStatus = PrinterUpgradeSendStatus.CommunicationsError;
                        OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    }
                    else
                    {
                        SendStatus = PrinterUpgradeSendStatus.GeneralError;
                        OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    }
                    thisFtpUpload.WriteIntoEventviewer(SendStatus.ToString(), OperationStatus.ToString());
                    VerboseLogger.logVerboseInfo($"FtpPrinterUpgrade -> upgrade >  Completed Upload File through FTP for the Device - {IPAddress} with Status - {ftuResult} ", logSource);
                    thisFtpUpload.DeleteFTPandBatchFiles();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logError(ex.Message, ex, "Printer Upgrade");
            }
        }

        public FtpPrinterUpgrade(int printerUpgradeId, int printerId)
            : base(printerUpgradeId, printerId)
        {

        }
    }


}
