using System.Net;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// Uploads the firmware file through the device's HTTP form, using the form field names passed
    /// to the constructor.
    /// </summary>
    public class HttpPrinterUpgrade : PrinterUpgrade
    {
        private string m_URL = null;
        private string m_InputControlName = null;
        private string m_InputControlNameAxf = null;

        /// <summary>
        /// The URL and both control names go to the uploader unchanged; they are not checked here.
        /// </summary>
        public HttpPrinterUpgrade(int printerUpgradeId, int printerId, string url, string controlName, string axf)
            : base(printerUpgradeId, printerId)
        {
            m_URL = url;
            m_InputControlName = controlName;
            m_InputControlNameAxf = axf;
        }

        /// <summary>
        /// Uploads Upgrade file to printer
        /// </summary>
        public override void upgrade()
        {
            string result = "";

            OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Sending;
            SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Sending;

            MimeZo.Services.API.Client.Constants.LogSource logsource = MimeZo.Services.API.Client.Constants.LogSource.CWW;

            HttpUploadFirmware dup = new HttpUploadFirmware(GS);
            // The device credentials are read when this runs, so later changes to them apply to
            // the next call.
            NetworkCredential cr = new NetworkCredential(DeviceUserName, DeviceCodeWord);
            dup.Initialize(URL, InputControlName, InputControlNameAxf);
            VerboseLogger.logVerboseInfo($"HttpPrinterUpgrade -> upgrade >  Starting Upload File through FTP for the device - {IPAddress}", logsource);
            // The upload always goes to port 80 and returns its outcome as a result code string
            // rather than by exception.
            dup.UploadFile(PrinterId, IPAddress, 80, Parent.PathAndFileName, cr, out result);

            // A result code with no case here, including an empty result, leaves both statuses at
            // Sending.
            switch (result)
            {
                // Failing to open the local file and failing to send it both map to FileIOError,
                // so the two cannot be told apart afterwards.
                case "SDE_COULD_NOT_OPEN":
                    SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.FileIOError;
                    OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    break;
                case "SDE_CANNOT_COMMUNICATE_PRINTER1":
                    SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.CommunicationsError;
                    OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    break;
                case "SDE_LOGIN_FAILED_PROVIDE":
                    SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.LoginFailed;
                    OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    break;
                case "SDE_CANNOT_SEND_FILE":
                    SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.FileIOError;
                    OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Failed;
                    break;
                case "SDE_FILE_SUCCESSFULLY_SENT":
                    SendStatus = FirmwareUpgradeEnums.PrinterUpgradeSendStatus.Completed;
                    OperationStatus = FirmwareUpgradeEnums.PrinterUpgradeStatus.Verifying;
                    break;
            }
            VerboseLogger.logVerboseInfo($"HttpPrinterUpgrade -> upgrade >  Completed Upload File through Http for the Device -{IPAddress} with Status - {result} ", logsource);
        }

        public string URL
        {
            get
            {
                return m_URL;
            }
            set
            {
                m_URL = value;
            }
        }

        public string InputControlName
        {
            get
            {
                return m_InputControlName;
            }
            set
            {
                m_InputControlName = value;
            }
        }

        public string InputControlNameAxf
        {
            get
            {
                return m_InputControlNameAxf;
            }
            set
            {
                m_InputControlNameAxf = value;
            }
        }
    }
}
