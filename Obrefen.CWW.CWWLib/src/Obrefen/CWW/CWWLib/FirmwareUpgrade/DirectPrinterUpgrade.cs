using System;
using Obrefen.DotNetLib.Print;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// Sends the firmware file as a raw byte stream to a fixed list of printer ports, trying the
    /// next port only while the previous one failed.
    /// </summary>
    public class DirectPrinterUpgrade : PrinterUpgrade
    {
        public DirectPrinterUpgrade(int printerUpgradeId, int printerId)
            : base(printerUpgradeId, printerId)
        {
        }

        /// <summary>
        /// Sends upgrade file to printer
        /// </summary>
        public override void upgrade()
        {
            // The same sender is reused for each port attempt, and status always holds the result
            // of the last port tried.
            PrintDirect pd = new PrintDirect();
            PrintDirectError status;

            // Both statuses are set to Sending before any port is tried, so a sender that never
            // returns leaves the upgrade showing as Sending.
            OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Sending;
            SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Sending;

            /* Print to  port 9100 */
            status = pd.sendFileRaw(IPAddress, Parent.PathAndFileName, 9100);
            MimeZo.Services.API.Client.Constants.LogSource logsource = MimeZo.Services.API.Client.Constants.LogSource.CWW;
            VerboseLogger.logVerboseInfo($"DirectPrinterUpgrade -> upgrade ->  Started sending file to Device through Port 9100 and Status-{Convert.ToString(status)}", logsource);
            /* Print to port 2501  if port 9100 fails*/
            if (status != PrintDirectError.NoError && status != PrintDirectError.FileIOError && !Parent.isStopped())
            {
                status = pd.sendFileRaw(IPAddress, Parent.PathAndFileName, 2501);
                VerboseLogger.logVerboseInfo($"DirectPrinterUpgrade -> upgrade ->  Started sending file to Device through Port 2501 and Status-{Convert.ToString(status)}", logsource);
                if (status != PrintDirectError.NoError && status != PrintDirectError.FileIOError && !Parent.isStopped())
                {
                    status = pd.sendFileRaw(IPAddress, Parent.PathAndFileName, 2000);
                    VerboseLogger.logVerboseInfo($"DirectPrinterUpgrade -> upgrade ->  Started sending file to Device through Port 2000 and Status-{Convert.ToString(status)}", logsource);
                    if (status != PrintDirectError.NoError && status != PrintDirectError.FileIOError && !Parent.isStopped())
                    {
                        status = pd.sendFileRaw(IPAddress, Parent.PathAndFileName, 515);
                        // Port 515 is the last fallback; whatever it returns is final, with no
                        // further retry.
                        VerboseLogger.logVerboseInfo($"DirectPrinterUpgrade -> upgrade ->  Started sending file to Device through Port LPR and Status-{Convert.ToString(status)}", logsource);
                    }
                }
            }
            // Each failure branch throws only so that the catch below logs the status name; the
            // exception never leaves this method, so callers must read SendStatus and
            // OperationStatus to see the outcome.
            try
            {
                switch (status)
                {
                    case PrintDirectError.NoError:
                        SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Completed;
                        // A successful send only moves the upgrade to Verifying; whether the
                        // device took the firmware is decided elsewhere.
                        OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying;
                        VerboseLogger.logVerboseInfo($"DirectPrinterUpgrade -> upgrade ->   sending file with Send status - {SendStatus} & Operation Status - {OperationStatus}", logsource);
                        break;
                    case PrintDirectError.FileIOError:
                        SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.FileIOError;
                        OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                        VerboseLogger.logVerboseInfo($"DirectPrinterUpgrade -> upgrade ->   sending file with Send status - {SendStatus} & Operation Status - {OperationStatus}", logsource);
                        throw new Exception(FirmwareUpgradeEnums.PrinterUpgradeSendStatus.FileIOError.ToString());
                    case PrintDirectError.GeneralError:
                        SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError;
                        OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                        VerboseLogger.logVerboseInfo($"DirectPrinterUpgrade -> upgrade ->   sending file with Send status - {SendStatus} & Operation Status - {OperationStatus}", logsource);
                        throw new Exception(FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError.ToString());
                    case PrintDirectError.Refused:
                        SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Refused;
                        OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                        VerboseLogger.logVerboseInfo($"DirectPrinterUpgrade -> upgrade ->   sending file with Send status - {SendStatus} & Operation Status - {OperationStatus}", logsource);
                        throw new Exception(FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Refused.ToString());
                    case PrintDirectError.UnknownHostException:
                        // An unresolved host is reported as a communications error rather than
                        // with its own send status.
                        SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.CommunicationsError;
                        OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                        VerboseLogger.logVerboseInfo($"DirectPrinterUpgrade -> upgrade ->   sending file with Send status - {SendStatus} & Operation Status - {OperationStatus}", logsource);
                        throw new Exception(FirmwareUpgradeEnums.PrinterUpgradeSendStatus.CommunicationsError.ToString());
                    // Any status without its own case, such as one left by a stop request, counts
                    // as a general failure.
                    default:
                        SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError;
                        OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                        VerboseLogger.logVerboseInfo($"DirectPrinterUpgrade -> upgrade ->   sending file with Send status - {SendStatus} & Operation Status - {OperationStatus}", logsource);
                        throw new Exception(FirmwareUpgradeEnums.PrinterUpgradeSendStatus.GeneralError.ToString());
                }
            }
            catch (Exception ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
        }
    }
}
