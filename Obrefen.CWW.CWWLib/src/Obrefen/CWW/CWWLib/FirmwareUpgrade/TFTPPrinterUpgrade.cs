using System;
using System.Collections.Generic;
using System.Diagnostics;
using MimeZo.Services.API.Client;
using Constants = MimeZo.Services.API.Client.Constants;

using Obrefen.CWW.Discovery;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// Performs a printer upgrade through TFTP file transfer.
    /// </summary>
    public class TftpPrinterUpgrade : PrinterUpgrade
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="printerUpgradeId">PRINTERUPGRADESTATUSID of the DB</param>
        /// <param name="printerId">PRINTERID of the DB</param>
        public TftpPrinterUpgrade(int printerUpgradeId, int printerId)
            : base(printerUpgradeId, printerId)
        {
        }

        /// <summary>
        /// sends a TFTP upgrade
        /// </summary>
        public override void upgrade()
        {
            // Starts as the communications-error string. The switch below maps this string to stored statuses,
            // and any value it does not list falls to the communications-error default.
            string setStatus = "SDE_CANNOT_COMMUNICATE_PRINTER1";
            int result;
            Constants.LogSource theLogSource = Constants.LogSource.PrinterUpgrade;

            snmpSet mySnmp = new snmpSet();
            udpListener theListener = new udpListener();

            try
            {
                // Both statuses are set to Sending before any network work, so they are already in
                // place if the send throws.
                OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Sending;
                SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Sending;

                VerboseLogger.logVerboseInfo(string.Format("TftpPrinterUpgrade -> upgrade >  Starting UpgradeSet through TFTP for the device - {0}", IPAddress),
                                             theLogSource);

                // A zero result means the SNMP set did not reach the device. In that case the UDP
                // listener is never started.
                result = mySnmp.UpgradeSet(Parent.FileName, IPAddress);

                if (result == 0)
                {
                    setStatus = "SDE_CANNOT_COMMUNICATE_PRINTER1";
                }
                else
                {
                    // The listener serves the file and replaces setStatus through the out
                    // parameter with its own outcome string.
                    theListener.UDPServer(Parent.PathAndFileName, out setStatus);
                }


                VerboseLogger.logVerboseInfo(string.Format("TftpPrinterUpgrade -> upgrade >  Completed UpgradeSet through TFTP for the device - {0} with status - {1}", IPAddress, setStatus),
                                             theLogSource);
            }
            catch (ArgumentNullException ane)
            {
                // Each handler only logs. Execution then continues to the switch with whatever
                // status string was last assigned.
                StackTrace stackTrace = new StackTrace(true);
                ErrorLog.getInstance().logError("TFTP upgrade exception=" + ane.ToString() + "\n\n stack=" + stackTrace.ToString());
            }
            catch (ArgumentOutOfRangeException aore)
            {
                StackTrace stackTrace = new StackTrace(true);
                ErrorLog.getInstance().logError("TFTP upgrade exception=" + aore.ToString() + "\n\n stack=" + stackTrace.ToString());
            }
            catch (ArgumentException ae)
            {
                StackTrace stackTrace = new StackTrace(true);
                ErrorLog.getInstance().logError("TFTP upgrade exception=" + ae.ToString() + "\n\n stack=" + stackTrace.ToString());
            }
            catch (ObjectDisposedException ode)
            {
                StackTrace stackTrace = new StackTrace(true);
                ErrorLog.getInstance().logError("TFTP upgrade exception=" + ode.ToString() + "\n\n stack=" + stackTrace.ToString());
            }
            catch (InvalidOperationException ioe)
            {
                StackTrace stackTrace = new StackTrace(true);
                ErrorLog.getInstance().logError("TFTP upgrade exception=" + ioe.ToString() + "\n\n stack=" + stackTrace.ToString());
            }
            catch (OutOfMemoryException ome)
            {
                StackTrace stackTrace = new StackTrace(true);
                ErrorLog.getInstance().logError("TFTP upgrade exception=" + ome.ToString() + "\n\n stack=" + stackTrace.ToString());
            }
            catch (NotSupportedException nse)
            {
                StackTrace stackTrace = new StackTrace(true);
                ErrorLog.getInstance().logError("TFTP upgrade exception=" + nse.ToString() + "\n\n stack=" + stackTrace.ToString());
            }
            catch (System.Net.Sockets.SocketException se)
            {
                StackTrace stackTrace = new StackTrace(true);
                ErrorLog.getInstance().logError("TFTP upgrade exception=" + se.ToString() + "\n\n stack=" + stackTrace.ToString());
            }

            // Only a successfully sent file moves the operation on to Verifying. Every other
            // outcome ends as Failed.
            switch (setStatus)
            {
                case "SDE_COULD_NOT_OPEN":
                    SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.FileIOError;
                    OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    break;
                case "SDE_CANNOT_COMMUNICATE_PRINTER1":
                    SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.CommunicationsError;
                    OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    break;
                case "SDE_CANNOT_SEND_FILE":
                    SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.FileIOError;
                    OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;

                    //reboot the printer
                    List<SetDeviceProperties.PrinterReboot> myPrinterList = new List<SetDeviceProperties.PrinterReboot>();
                    SetDeviceProperties.PrinterReboot myPrinter = new SetDeviceProperties.PrinterReboot();
                    myPrinter.printerID = this.PrinterId;
                    myPrinterList.Add(myPrinter);

                    // After a failed file send the printer is rebooted through the shared reboot
                    // routine, which takes a list, here holding just this printer.
                    SetDeviceProperties.RebootPrinters(GS, myPrinterList);

                    // Pushes the attempt count one past the configured retry limit. For example, a
                    // limit of 3 stores 4.
                    Attempts = FirmwareUpgradeGlobals.PrinterUpgradeRetry + 1;
                    break;
                case "SDE_FILE_SUCCESSFULLY_SENT":
                    SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Completed;
                    OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying;
                    break;
                // Covers listener outcomes not named above, including any unexpected string.
                default:
                    SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.CommunicationsError;
                    OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    break;
            }
        }
    }
}
