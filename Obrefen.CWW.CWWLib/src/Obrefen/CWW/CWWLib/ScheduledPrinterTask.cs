using System;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// One printer's run of a scheduled event, with its start, end and status.
    /// </summary>
    public class ScheduledPrinterTask
    {
        #region Public attributes

        public int ID;
        public int EventID;
        public int PrinterID;
        public DateTime ScheduledDateTime;
        public DateTime StartDateTime;
        public DateTime EndDateTime;
        public int Status;

        #endregion
    }
}
