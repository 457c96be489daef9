using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// This class is responsible of data transfer between Pc and device.Pc acts as the Client.
    /// </summary>
    public class UpgradePrinter : Base
    {
        /// <summary>
        /// Printer Port
        /// </summary>
        public enum PrinterPort
        {
            /// <summary>
            /// Port 9100
            /// </summary>
            Port9100 = 9100,

            /// <summary>
            /// Port 2000
            /// </summary>
            Port2000 = 2000,

            /// <summary>
            /// Port 2501
            /// </summary>
            Port2501 = 2501,

            /// <summary>
            /// Port 80
            /// </summary>
            Port80 = 80,

            /// <summary>
            /// TCP 515
            /// </summary>
            LPR = 515
        };

        public UpgradePrinter(GlobalSettings GS)
            : base(GS)
        {
        }

        /// <summary>
        /// Method to Upgrade the printer
        /// </summary>
        /// <param name="strIPAddress">IP address</param>
        /// <param name="strUpgradeFile">Name of the upgrade file</param>
        /// <returns></returns>
        public PrintDirectError Upgrade(string strIPAddress, string strUpgradeFile)
        {
            Obrefen.DotNetLib.Print.PrintDirect prnDirect = new Obrefen.DotNetLib.Print.PrintDirect();
            PrintDirectError error = PrintDirectError.OK;

            // It's a shot in the dark cuz we don't know what's running.  Try 1 at a time.
            error = (PrintDirectError)prnDirect.sendFileRaw(strIPAddress, strUpgradeFile, 9100);
            if (error == PrintDirectError.Refused)
            {
                error = (PrintDirectError)prnDirect.sendFileRaw(strIPAddress, strUpgradeFile, 2501);
                if (error == PrintDirectError.Refused)
                    error = (PrintDirectError)prnDirect.sendFileRaw(strIPAddress, strUpgradeFile, 2000);
                if (error == PrintDirectError.Refused)
                    error = (PrintDirectError)prnDirect.sendFileRaw(strIPAddress, strUpgradeFile, 515);
            }
            // When every port refuses, the result is Refused from the last attempt on 515.
            return error;
        }

        public PrinterUpgradeSendStatus Upgrade(Int32 printerID, string ipAddress, Obrefen.CWW.CWWLib.PrinterUpgradeType upgradeType, string userName,
            string password, string upgradeFile)
        {
            HttpUploadFirmware hu = new HttpUploadFirmware(GS );
            // A null username or password is passed through as given to the credential.
            System.Net.NetworkCredential networkCredential = new System.Net.NetworkCredential(userName, password);
            string failureType = null;
            hu.Initialize(upgradeType.UploadURL, upgradeType.InputControlName, upgradeType.InputControlNameAxf);
            // Always uploads over port 80; the result comes back only as a failure string, mapped
            // below.
            hu.UploadFile(printerID, ipAddress, 80, upgradeFile, networkCredential, out failureType);

            // Matched against exact string keys; any unlisted or null failure type becomes
            // GeneralError.
            switch (failureType)
            {
                case "SDE_COULD_NOT_OPEN":
                    return PrinterUpgradeSendStatus.FileIOError;
                case "SDE_CANNOT_COMMUNICATE_PRINTER1":
                    return PrinterUpgradeSendStatus.CommunicationsError;
                case "SDE_LOGIN_FAILED_PROVIDE":
                    return PrinterUpgradeSendStatus.LoginFailed;
                case "SDE_CANNOT_SEND_FILE":
                    return PrinterUpgradeSendStatus.FileIOError;
                case "SDE_FILE_SUCCESSFULLY_SENT":
                    return PrinterUpgradeSendStatus.Completed;
                default:
                    return PrinterUpgradeSendStatus.GeneralError;
            }
        }

        /// <summary>
        /// Direct connect error code.
        /// </summary>
        public enum PrintDirectError
        {
            /// <summary>
            /// No Error
            /// </summary>
            OK = 0,
            /// <summary>
            /// General error
            /// </summary>
            General = -1,
            /// <summary>
            /// Socket login refused
            /// </summary>
            Refused = -2,
            /// <summary>
            /// Socket Timeout
            /// </summary>
            Timeout = -3,
            /// <summary>
            /// File could not be opened and/or read
            /// </summary>
            FileIO = -4
        }

        /// <summary>
        /// Printer Upgrade Types
        /// </summary>
        public enum PrinterUpgradeType
        {
            /// <summary>
            /// Unknown
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// Direct Connection
            /// </summary>
            DirectConnection = 1,
            /// <summary>
            /// HTTP M20
            /// </summary>
            HttpM20 = 2,
            /// <summary>
            /// HTTP Phaser
            /// </summary>
            HttpPhaser = 3,
            /// <summary>
            /// TFTP
            /// </summary>
            Tftp = 4,
            /// <summary>
            /// FTP
            /// </summary>
            Ftp = 5
        }

        /// <summary>
        /// Printer send Status
        /// </summary>
        public enum PrinterUpgradeSendStatus
        {
            /// <summary>
            /// Upgrade pending
            /// </summary>
            Pending = 0,
            /// <summary>
            /// Upgrade file being sent
            /// </summary>
            Sending = 1,
            /// <summary>
            /// Upgrade refused
            /// </summary>
            Refused = 2,
            /// <summary>
            /// Login failed
            /// </summary>
            LoginFailed = 3,
            /// <summary>
            /// Socket connection error
            /// </summary>
            SocketConnectionError = 4,
            /// <summary>
            /// Communications error
            /// </summary>
            CommunicationsError = 5,
            /// <summary>
            /// File I/O error
            /// </summary>
            FileIOError = 6,
            /// <summary>
            /// General error
            /// </summary>
            GeneralError = 7,
            /// <summary>
            /// Completed
            /// </summary>
            Completed = 8,
            /// <summary>
            /// Login failure
            /// </summary>
            LoginFailure = 9
        }



    }//end class
}//end namespace
