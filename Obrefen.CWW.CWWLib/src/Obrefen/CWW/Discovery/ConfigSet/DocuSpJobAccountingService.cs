// DocuSpJobAccountingService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class DocuSpJobAccountingService
    {
        private readonly System.DateTime _ctorArg4_3;

        private readonly int _ctorArg4_2;

        private readonly Obrefen.CWW.Discovery.ConfigSet.DocuSPCommunicationProtocol _ctorArg4_1;

        private readonly string _ctorArg4_0;

        public DocuSpJobAccountingService() { }

        public DocuSpJobAccountingService(string p0, Obrefen.CWW.Discovery.ConfigSet.DocuSPCommunicationProtocol p1, int p2, System.DateTime p3)
        {
            _ctorArg4_0 = p0;
            _ctorArg4_1 = p1;
            _ctorArg4_2 = p2;
            _ctorArg4_3 = p3;
        }

        public System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job> GetJobs()
        {
            throw new NotImplementedException();
        }
    }
}
