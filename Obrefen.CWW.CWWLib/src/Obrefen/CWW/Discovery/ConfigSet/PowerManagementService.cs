// PowerManagementService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class PowerManagementService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public int PollIntervalDuringSleepMode { get; set; }

        public bool PollIntervalDuringSleepModeIsReadOnly { get; set; }

        public int SAPIntervalDuringSleepMode { get; set; }

        public bool SAPIntervalDuringSleepModeIsReadOnly { get; set; }

        public bool SleepModeSettingForNovellPrintQueue { get; set; }

        public bool SleepModeSettingForNovellPrintQueueIsReadOnly { get; set; }

        public bool SleepModeSettingForSAP { get; set; }

        public bool SleepModeSettingForSAPIsReadOnly { get; set; }
    }
}
