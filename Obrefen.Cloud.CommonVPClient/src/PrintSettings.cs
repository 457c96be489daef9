namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Where and how a job is sent straight to a printer: the device address and port settings of
    /// each print mode, the job file, and the accounting data to put into it.
    /// </summary>
    public class PrintSettings
    {
        public DevicePrintMode PrintMode { get; set; }

        public DevicePrintMode LastSuccessfulPrintMode { get; set; }

        public string IPAddress { get; set; }

        public bool IsCompressed { get; set; }

        public int? LPRPortNumber { get; set; }

        public string LPRQueueName { get; set; }

        public int? RAWPortNumber { get; set; }

        public string UserName { get; set; }

        public string ContentFilePath { get; set; }

        public string DocumentName { get; set; }

        public long FileSize { get; set; }

        public Capi.AccountingDetail AccountingDetail { get; set; }

        public string FXAccessTicket { get; set; }

        public string FXJobMode { get; set; }
    }
}
