using System;
using System.Text;
using System.IO;
using System.Diagnostics;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// Reads the job's ready-status file; IsJobReady is true only for a Status of "Success",
    /// compared without regard to case.
    /// </summary>
    public class JobReady : JobFile
    {
        public const string JobReadyLockFileName = "ready.lck";
        public const string JobReadyFileName = "XCPT.ready";

        public bool IsJobReady
        {
            get;
            private set;
        }

        public JobReady(string jobFolder)
            : base(jobFolder)
        {
        }
        public override void Parse()
        {
            // While the lock file exists, the ready file is not read and IsJobReady keeps its
            // previous value.
            if (File.Exists(Path.Combine(_jobFolder, JobReadyLockFileName)))
            {
                return;
            }
            try
            {
                base.Parse();
                if (_xelement != null)
                {
                    XmlParser parser = new XmlParser(_xelement);

                    string status = parser.GetString("Status");
                    IsJobReady = (String.Compare("Success", status, StringComparison.InvariantCultureIgnoreCase) == 0);
                }
            }
            catch (System.Exception _ex)
            {
                ClientLogger.Log(String.Format("JobReady file parse excep: {0}:{1}", _ex.Message, _ex.StackTrace), "TaskDispatcher", ClientLogLevel.Warning);
            }
        }
        public override string JobFilePath
        {
            get { return Path.Combine(_jobFolder, JobReadyFileName); }
        }
    }
}
