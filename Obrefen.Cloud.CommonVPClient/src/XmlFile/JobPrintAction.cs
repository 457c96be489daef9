using System.Runtime.Serialization;
using System.IO;


namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// The print-result file of a job, with the signal, timeout and accounting-cache files that
    /// belong to it.
    /// </summary>
    public class JobPrintAction : JobXmlFile<PrintAction>
    {
        public const string JobPrintActionFileName = "print.xml";
        public const string SignalFilename = "printsignal.lck";
        public const string AccountingCacheFilename = "accountingdetails.xml";
        public const string TimeoutFilename = "timeout.sig";


        private readonly string _printSignalLockFile;
        private readonly string _printTimeoutFile;

        public JobPrintAction(string jobFolder)
            : base(jobFolder)
        {
            _printSignalLockFile = Path.Combine(_jobFolder, SignalFilename);
            _printTimeoutFile = Path.Combine(_jobFolder, TimeoutFilename);
        }


        public override string JobFilePath
        {
            get { return Path.Combine(_jobFolder, JobPrintActionFileName); }
        }

        internal bool TimoutFileExists()
        {
            return File.Exists(_printTimeoutFile);
        }

        internal bool SignalFileExists()
        {
            return File.Exists(_printSignalLockFile);
        }

        internal void DeleteSignalFile()
        {
            if (SignalFileExists())
            {
                File.Delete(_printSignalLockFile);
            }
        }
        /// <summary>
        /// The cache lives in the user's roaming root, not in the job folder, so all jobs share one
        /// accounting cache file and each copy replaces the last.
        /// </summary>
        public override string CacheFilePath
        {
            get
            {
                return Path.Combine(LocalUser.GetRootRoamingDirectoryPath(), AccountingCacheFilename);
            }
        }
    }

    /// <summary>
    /// Empty namespace and the "Print" name fix the XML element names; renaming these breaks
    /// reading existing files.
    /// </summary>
    [DataContract(Name = "Print", Namespace = "")]
    public class PrintAction
    {
        [DataMember()]
        public PrintStatus Status;

        /// <summary>
        /// Null strings are left out of the XML and read back as null.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string UserId;

        [DataMember(EmitDefaultValue = false)]
        public string AccountId;

        [DataMember(EmitDefaultValue = false)]
        public string JobOwnerEmail;
    }
 }
