namespace Obrefen.Workplace.IPP.Model.CoreIPP
{
    /// <summary>
    /// Enum values of the printer attributes (RFC 8011 and the CUPS/identify extensions).
    /// </summary>
    public static class IPPConstants
    {
        public enum EnumResolutionUnit : byte
        {
            DotsPerInch = 3
        }

        /// <summary>
        /// orientation-requested; Auto is 'none', the printer chooses.
        /// </summary>
        public enum EnumOrientationRequested
        {
            Portrait = 3,
            LandScape = 4,
            ReverseLanscape = 5,
            ReversePortrait = 6,
            Auto = 7
        }

        public enum EnumPrintQuality
        {
            Draft = 3,
            Normal = 4,
            High = 5
        }

        public enum EnumIPPOperations
        {
            PrintJob = 0x0002,
            ValidateJob = 0x0004,
            CreateJob = 0x0005,
            SendDocument = 0x0006,
            CancelJob = 0x0008,
            GetJobAttributes = 0x0009,
            GetJobs = 0x000A,
            GetPrinterAttributes = 0x000B
        }

        /// <summary>
        /// CUPS-Get-Printers and Identify-Printer.
        /// </summary>
        public enum USPrintOperationValues
        {
            CUPScanEvents = 0x4002,
            Identify = 0x003C
        }
    }
}
