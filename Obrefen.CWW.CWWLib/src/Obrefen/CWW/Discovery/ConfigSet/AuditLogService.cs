// AuditLogService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class AuditLogService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public bool AuditLogOnMachineEnabled { get; set; }

        public bool AuditLogRemoteTransferEnabled { get; set; }

        public bool AuditLogRemoteTransferEnabledSupported { get; set; }

        public int AuditLogTransferSchedule { get; set; }

        public bool AuditLogTransferScheduleEnableSupported { get; set; }

        public bool AuditLogTransferScheduleEnabled { get; set; }

        public bool AuditLogTransferScheduleSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public string HostNameandPort { get; set; }

        public bool HostNameandPortSupported { get; set; }

        public string IPAddressandPort { get; set; }

        public bool IPAddressandPortSupported { get; set; }

        public bool IsAuditLogOnMachineSupported { get; set; }

        public string LoginName { get; set; }

        public bool LoginNameSupported { get; set; }

        public string Password { get; set; }

        public bool PasswordSupported { get; set; }

        public string Path { get; set; }

        public bool PathSupported { get; set; }
    }
}
