using System;
using System.Text;
using System.IO;


namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// Job metadata read from JobSpec.xml. All properties stay null until Parse finds the file.
    /// </summary>
    public class JobSpec : JobFile
    {
        const string JobSpecFileName = "JobSpec.xml";

        public string PortName { get; private set; }
        public string QueueName { get; private set; }
        public string DocumentName { get; private set; }
        public string DocumentDisplayName { get; private set; }
        public string Owner { get; private set; }
        public string DomainName { get; private set; }
        public int? Pages { get; private set; }
        public long? Size { get; private set; }
        public DateTime? SubmittedDateTime { get; private set; }

        public JobSpec(string jobFolder)
            : base(jobFolder)
        {
        }

        public override void Parse()
        {
            base.Parse();
            if (_xelement != null)
            {
                XmlParser parser = new XmlParser(_xelement);

                this.PortName = parser.GetString("PortName");
                this.QueueName = parser.GetString("QueueName");
                this.DocumentName = parser.GetString("DocumentName");
                this.DocumentDisplayName = parser.GetString("DocumentDisplayName");
                this.Owner = parser.GetString("Owner");
                this.DomainName = parser.GetString("DomainName");
                // The numeric and date fields are nullable, so a value that is missing or cannot
                // be read can stay null instead of becoming 0.
                this.Pages = parser.GetInteger("Pages");
                this.Size = parser.GetLong("Size");
                this.SubmittedDateTime = parser.GetDateTime("SubmittedDateTime");
            }
        }

        public override string JobFilePath
        {
            get
            {
                return Path.Combine(_jobFolder, JobSpecFileName);
            }
        }
    }
}
