// PrinterAlertEntry: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class PrinterAlertEntry
    {
        public int prtAlertCode { get; set; }

        public System.DateTime prtAlertDateTime { get; set; }

        public string prtAlertDescription { get; set; }

        public int prtAlertGroup { get; set; }

        public int prtAlertGroupIndex { get; set; }

        public int prtAlertIndex { get; set; }

        public int prtAlertLocation { get; set; }

        public int prtAlertSeverityLevel { get; set; }

        public ulong prtAlertTimeTicks { get; set; }

        public int prtAlertTrainingLevel { get; set; }
    }
}
