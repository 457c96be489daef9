// CWWLib's JobValidationOpts primitive (not among the files), written from its callers: the job-accounting options of SmartJobAccountingConfigSet and DbaUtil.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting
{
    [Serializable, XmlInclude(typeof(JobValidationOpts))]
    public class JobValidationOpts : JobValidationOptsBase
    {
        public JobValidationOpts(Guid id, CommunicationSystem comm) : base(id)
        {
            mCommunicationSystem = comm;
        }

        public JobValidationOpts(CommunicationSystem comm, int policyID) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        public JobValidationOpts(long printerID, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            LoadFromDevice();
        }

        protected override void SaveToDevice()
        {

        }
    }
}
