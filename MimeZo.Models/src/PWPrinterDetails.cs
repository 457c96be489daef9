using System;
using Obrefen.CWW.CWWLib;
using MimeZo.Internationalization;

namespace MimeZo.Models
{
    /// <summary>
    /// Per-printer outcome of a policy run; PrinterResult holds a PasswordPrinterStatus code.
    /// </summary>
    public class PWPrinterDetails : StatusAbstract
    {
        public int PrinterID { get; set; }
        public string PrinterName { get; set; }
        public string IPAddress { get; set; }
        public string PrinterModel { get; set; }
        public string Newvalue { get; set; }
        public string OldValue { get; set; }
        public bool isCurrent { get; set; }
        public string isDefaultValue { get; set; }
        
        public string isOldValue { get; set; }
        public int TurnAroundTime { get; set; }
        public string DisplayTurnAroundTime { get; set; }
        public int NumOfAttempts { get; set; }
        public DateTime? LastAttemptTime { get; set; }
        public DateTime? LastSuccessAttemptTime { get; set; }
        public int PrinterResult { get; set; }
        public string PrinterStatusString { get; set; }

        private string snmpErrorStatus;
        /// <summary>
        /// Computed on every read from PrinterResult, so it always matches the current code.
        /// </summary>
        public string PrinterResultStatusImage
        {
            get
            {
                return this.getsPasswordStatusString(this.PrinterResult);
            }
        }

        public string SnmpErrorStatus
        { 
            get { return this.snmpErrorStatus; }
            set { this.snmpErrorStatus = value; }
        }
    }
}
