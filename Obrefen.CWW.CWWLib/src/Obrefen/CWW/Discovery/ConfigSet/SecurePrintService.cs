// SecurePrintService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class SecurePrintService
    {
        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TRiState ConcealJobNameAuditLog { get; set; }

        public bool ConcealJobNameAuditLogIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.TRiState ConcealJobNameNetworkAccount { get; set; }

        public bool ConcealJobNameNetworkAccountIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConcealJobNamesMode ConcealJobNamesMode { get; set; }

        public bool IsConcealJobNamesSupported { get; set; }

        public bool IsPasscodeLengthSupported { get; set; }

        public bool IsReleaseJobMethodSupported { get; set; }

        public int PasscodeLength { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SecurePrintReleaseJobMethod ReleaseJobMethod { get; set; }
    }
}
