using System;
using System.IO;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery.ConfigSet.JobAccounting;
using Xunit;

namespace CWWLibTests
{
    /// <summary>
    /// Job-accounting records kept in a comma-separated file: a value written with a comma in it
    /// reads back as one field.
    /// </summary>
    public class JobAccountingXlsDBTests
    {
        [Fact]
        public void InsertRecord_DocumentNameWithComma_ReadsBackWhole()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                JobAccountingXlsDB db = new JobAccountingXlsDB("server=127.0.0.1;database=CWW;user id=cww;password=x");
                db.DirectoryName = dir;
                db.FileName = "jobs.csv";
                string[] fields = { "docname", "jobtype" };
                Assert.True(db.insertRecord(fields, fields));
                Assert.True(db.insertRecord(fields, new object[] { "Q1, \"final\"", "print" }));

                Assert.True(db.startEnumerating());
                Job job = db.getNextRecord();
                db.stopEnumerating();

                Assert.Equal("Q1, \"final\"", job.strDocumentName);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
