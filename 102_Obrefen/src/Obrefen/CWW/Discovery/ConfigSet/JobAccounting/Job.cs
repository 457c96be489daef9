// GENERATED-SKELETON
// Job: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.JobAccounting) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet.JobAccounting
{
    public class Job
    {
        public enum JobTypes
        {
            COPY,
            Copy,
            FAX_RECEIVED,
            FAX_SENT,
            Invalid,
            Netbil,
            OutputFromScan,
            PRINT,
            Printjob,
            SCAN
        }

        public static string AcctSourceJTA { get; set; }

        public static string AcctSourceXPA { get; set; }

        public double ChargebackPrice { get; set; }

        public double ChargebackPriceBlack { get; set; }

        public double ChargebackPriceColor { get; set; }

        public object ColorMode { get; set; }

        public int GenerateJobGUID()
        {
            throw new NotImplementedException();
        }

        public bool IsValidObject()
        {
            throw new NotImplementedException();
        }

        public long JobPK { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job.JobTypes JobType { get; set; }

        public static int ParseColorMode(string p0)
        {
            throw new NotImplementedException();
        }

        public bool blnColorPrint { get; set; }

        public bool blnDuplexPrint { get; set; }

        public object blnOverflowOccured { get; set; }

        public System.DateTime datCompletionTime { get; set; }

        public System.DateTime datDeviceCompletionTime { get; set; }

        public System.DateTime datSubmissionTime { get; set; }

        public int documentTypeID { get; set; }

        public int intBWPageCount { get; set; }

        public int intColorPageCount { get; set; }

        public int intContentSize { get; set; }

        public int intCopies { get; set; }

        public int intJobID { get; set; }

        public int intNUp { get; set; }

        public object intPageCount { get; set; }

        public int jobUniqueID { get; set; }

        public string strAcctSource { get; set; }

        public string strClientMachineName { get; set; }

        public string strDeviceDnsName { get; set; }

        public string strDeviceIP { get; set; }

        public string strDeviceMacAddress { get; set; }

        public string strDeviceModel { get; set; }

        public string strDeviceSerialNumber { get; set; }

        public string strDocumentName { get; set; }

        public string strInputTrayIndex { get; set; }

        public object strJobTypeSelection { get; set; }

        public string strMediaSize { get; set; }

        public object strMediaType { get; set; }

        public object strPdlType { get; set; }

        public string strPortName { get; set; }

        public object strPrintSvrMacAddress { get; set; }

        public string strPrintSvrName { get; set; }

        public string strQueueName { get; set; }

        public string strUser { get; set; }

        public string strUserAccountID { get; set; }

        public string strUserID { get; set; }

        public object uniqueID { get; set; }
    }
}
