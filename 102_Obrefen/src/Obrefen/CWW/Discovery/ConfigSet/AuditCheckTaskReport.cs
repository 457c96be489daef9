// GENERATED-SKELETON
// AuditCheckTaskReport: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class AuditCheckTaskReport
    {
        public AuditCheckTaskReport() { }

        public AuditCheckTaskReport(int p0, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p1)
        {
            throw new NotImplementedException();
        }

        public AuditCheckTaskReport(System.Collections.Generic.List<int> p0, int p1, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p2)
        {
            throw new NotImplementedException();
        }

        public void EmailAuditReport(int p0, bool p1, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p2, bool p3)
        {
            throw new NotImplementedException();
        }

        public bool IsSingleTask { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ReportAuditCheck Settings { get; set; }

        public System.Collections.Generic.List<int> TaskIDs { get; set; }

        public bool fromReportUI { get; set; }
    }
}
