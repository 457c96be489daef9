using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Xunit;

namespace TalbeDex.Tests
{
    /// <summary>The job record schema that PrintControlService.StoreJobData loads from the site's bin.</summary>
    public class JobDataSchemaTests
    {
        private static List<string> Validate(string job)
        {
            List<string> errors = new List<string>();
            XmlReaderSettings settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
            settings.Schemas.Add(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrintControlJobData.xsd"));
            settings.ValidationEventHandler += (sender, args) => errors.Add(args.Message);
            using (XmlReader reader = XmlReader.Create(new StringReader(job), settings))
                while (reader.Read()) { }
            return errors;
        }

        [Fact]
        public void AcceptsAnAgentsJobRecordAndRefusesAMalformedOne()
        {
            string job = "<Job JobID=\"12\" JobSubmissionTime=\"12/13/2026 10:00:00 AM\" ClientID=\"PC1\" PrintServerMacAddress=\"00-11-22-33-44-55\" JobCountsForPrintQuota=\"True\">"
                + "<MediaData ColorPrint=\"0\" DuplexPrint=\"1\" PageCount=\"3\" MediaSize=\"Letter\" />"
                + "<PrintAccountingData PrintServerName=\"PS1\" QueueName=\"Q1\" CopiesPrinted=\"1\" />"
                + "<Device MachineName=\"127.0.0.1\" /><UserAccount UserDomain=\"CORP\" UserID=\"jdoe\" />"
                + "<DocumentInformation DocumentName=\"a.txt\" ContentSize=\"100\" NUpCount=\"2\" /></Job>";
            Assert.Empty(Validate(job));

            // A job number that is not a number, and a record without its print server and queue.
            Assert.NotEmpty(Validate(job.Replace("JobID=\"12\"", "JobID=\"twelve\"")));
            Assert.NotEmpty(Validate(job.Replace("<PrintAccountingData PrintServerName=\"PS1\" QueueName=\"Q1\" CopiesPrinted=\"1\" />", "")));
        }
    }
}
