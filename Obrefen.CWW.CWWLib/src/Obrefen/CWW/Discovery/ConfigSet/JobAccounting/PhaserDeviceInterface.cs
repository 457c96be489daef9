// PhaserDeviceInterface: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.JobAccounting) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet.JobAccounting
{
    public class PhaserDeviceInterface
    {
        public enum PhaserAccountingRetCode
        {
            PartialFailure,
            Success
        }

        public object PartialFailure { get; set; }

        public object Success { get; set; }
    }
}
