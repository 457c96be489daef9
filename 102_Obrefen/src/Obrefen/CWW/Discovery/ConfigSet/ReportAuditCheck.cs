// GENERATED-SKELETON
// ReportAuditCheck: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ReportAuditCheck
    {
        public ReportAuditCheck() { }

        public ReportAuditCheck(int p0, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p1)
        {
            throw new NotImplementedException();
        }

        public bool FailedDevices { get; set; }

        public bool FailedDevices_ListFailedSettings { get; set; }

        public bool FailedDevices_ListPassedSettings { get; set; }

        public void IncludeAll()
        {
            throw new NotImplementedException();
        }

        public void IncludeErrorsAndWarnings()
        {
            throw new NotImplementedException();
        }

        public bool NoCommDevices { get; set; }

        public bool NoCommDevices_ListSettings { get; set; }

        public bool PassedDevices { get; set; }

        public bool PassedDevices_ListSettings { get; set; }
    }
}
