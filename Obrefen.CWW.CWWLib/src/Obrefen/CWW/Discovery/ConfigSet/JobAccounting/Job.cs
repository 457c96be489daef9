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
            SCAN,
            FAX_RECV = FAX_RECEIVED, FAX_SEND = FAX_SENT // the job pages' names
        }

        /// <summary>Accounting source of jobs reported by the job tracking agent.</summary>
        public static string AcctSourceJTA = "JTA";

        /// <summary>Accounting source of jobs reported by the print agent.</summary>
        public static string AcctSourceXPA = "XPA";

        public double? ChargebackPrice { get; set; }

        public double ChargebackPriceBlack { get; set; }

        public double ChargebackPriceColor { get; set; }

        public int ColorMode { get; set; }

        /// <summary>
        /// A key built from the job's own values (device, queue, user, document, times and counts), so the same job
        /// reported twice gets the same key: the MD5 of the values' invariant text as a GUID (the j_jobUniqueID
        /// uniqueidentifier), the same on every run and machine.
        /// </summary>
        public Guid GenerateJobGUID()
        {
            string key = string.Join("|", new string[] {
                strDeviceIP, strDeviceDnsName, strDeviceMacAddress, strDeviceSerialNumber, strQueueName, strPortName,
                strPrintSvrName, strClientMachineName, strUser, strUserID, strDocumentName, strAcctSource,
                intJobID.ToString(System.Globalization.CultureInfo.InvariantCulture),
                datSubmissionTime.ToString("o", System.Globalization.CultureInfo.InvariantCulture),
                datCompletionTime.ToString("o", System.Globalization.CultureInfo.InvariantCulture),
                intPageCount.ToString(System.Globalization.CultureInfo.InvariantCulture),
                intColorPageCount.ToString(System.Globalization.CultureInfo.InvariantCulture),
                intCopies.ToString(System.Globalization.CultureInfo.InvariantCulture) });
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
                return new Guid(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(key)));
        }

        /// <summary>
        /// A job can be stored when it names its device (address or name), carries a submission or completion time,
        /// and none of its counts is negative.
        /// </summary>
        public bool IsValidObject()
        {
            if (string.IsNullOrEmpty(strDeviceIP) && string.IsNullOrEmpty(strDeviceDnsName))
                return false;
            if (datSubmissionTime == DateTime.MinValue && datCompletionTime == DateTime.MinValue)
                return false;
            if (intPageCount < 0 || intBWPageCount < 0 || intColorPageCount < 0 || intCopies < 0 || intNUp < 0)
                return false;
            return true;
        }

        public long JobPK { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.JobAccounting.Job.JobTypes JobType { get; set; }

        /// <summary>
        /// The colour mode of an imported job: a number as stored, or the mode's name (spaces or dashes for
        /// underscores, any case) from the device-management colour modes. Anything else is Unspecified (0).
        /// </summary>
        public static int ParseColorMode(string value)
        {
            if (string.IsNullOrEmpty(value))
                return 0;
            string text = value.Trim();
            int number;
            if (int.TryParse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out number))
                return number;
            string name = text.Replace(' ', '_').Replace('-', '_');
            foreach (string mode in Enum.GetNames(typeof(Obrefen.DeviceManagement.Entities.MobilePrinting.ColorModeEnum)))
            {
                if (string.Equals(mode, name, StringComparison.OrdinalIgnoreCase))
                    return (int)Enum.Parse(typeof(Obrefen.DeviceManagement.Entities.MobilePrinting.ColorModeEnum), mode);
            }
            return 0;
        }

        public bool blnColorPrint { get; set; }

        public bool blnDuplexPrint { get; set; }

        public bool blnOverflowOccured { get; set; }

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

        public int intPageCount { get; set; }

        public Guid jobUniqueID { get; set; }

        public string strAcctSource { get; set; }

        public string strClientMachineName { get; set; }

        public string strDeviceDnsName { get; set; }

        public string strDeviceIP { get; set; }

        public string strDeviceMacAddress { get; set; }

        public string strDeviceModel { get; set; }

        public string strDeviceSerialNumber { get; set; }

        public string strDocumentName { get; set; }

        public string strInputTrayIndex { get; set; }

        public string strJobTypeSelection { get; set; }

        public string strMediaSize { get; set; }

        public string strMediaType { get; set; }

        public string strPdlType { get; set; }

        public string strPortName { get; set; }

        public string strPrintSvrMacAddress { get; set; }

        public string strPrintSvrName { get; set; }

        public string strQueueName { get; set; }

        public string strUser { get; set; }

        public string strUserAccountID { get; set; }

        public string strUserID { get; set; }

        public object uniqueID { get; set; }
    }
}
