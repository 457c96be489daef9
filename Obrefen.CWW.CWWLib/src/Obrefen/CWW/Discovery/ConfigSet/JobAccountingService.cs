// JobAccountingService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class JobAccountingService
    {
        private readonly Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem _ctorArg2_1;

        private readonly string _ctorArg2_0;

        public JobAccountingService() { }

        public JobAccountingService(string p0, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p1)
        {
            _ctorArg2_0 = p0;
            _ctorArg2_1 = p1;
        }

        public JobAccountingSettings GetUserAccountingPromptOptions()
        {
            throw new NotImplementedException();
        }
    }
}
