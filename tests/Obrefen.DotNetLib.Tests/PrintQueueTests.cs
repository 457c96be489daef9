using System;
using System.IO;
using Obrefen.DotNetLib.Print;
using Xunit;

namespace Obrefen.DotNetLib.Tests
{
    public class PrintQueueTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "dotnetlib-" + Guid.NewGuid().ToString("N"));
        private readonly string _queue = "Queue" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string _inf;

        public PrintQueueTests()
        {
            Directory.CreateDirectory(_folder);
            _inf = Path.Combine(_folder, "prn.inf");
            File.WriteAllText(_inf, "[Version]\r\nCatalogFile=prn.cat\r\n[Models]\r\n\"Office PS\" = OFFICE_PS\r\n");
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private PrintErrorType Install(string driverName)
        {
            return new InstallPrinter3().InstallPrinter(true, "printhost", true, "127.0.0.4", "IP_127.0.0.4", "", 9100,
                "Obrefen", driverName, _inf, true, null, null, null, false, null, null, null, false,
                _queue, _queue + "$", "second floor", "room 2");
        }

        [Fact]
        public void InstalledQueue_SpoolsJobsAndListsThem()
        {
            Assert.Equal(PrintErrorType.NO_ERROR_RETURN, Install("Office PS"));
            var queue = new PrintQueue();
            string unc = @"\\printhost\" + _queue;

            Assert.Equal(PrintErrorType.NO_ERROR_RETURN, queue.PrintDataViaQueue(unc, "%!PS\nshowpage\n"));
            Assert.Equal(PrintErrorType.NO_ERROR_RETURN, queue.PrintDataViaQueue(unc, new byte[] { 1, 2, 3 }));
            Assert.Equal(PrintErrorType.NO_ERROR_RETURN, queue.DeleteCurrentPrintJob(unc));
            PrintJob[] jobs;
            Assert.Equal(PrintErrorType.NO_ERROR_RETURN, queue.GetAllPrintJobs(unc, out jobs));

            var job = Assert.Single(jobs);
            Assert.Equal(unc, job.QueueName);
            Assert.Equal(3, job.Size);
        }

        [Fact]
        public void BareQueueNameWithoutServerInitializesTheQueue()
        {
            Assert.Equal(PrintErrorType.NO_ERROR_RETURN, Install("Office PS"));
            var queue = new PrintQueue();

            Assert.Equal(PrintErrorType.NO_ERROR_RETURN, queue.InitializeFromUNC(_queue));
            Assert.Equal(_queue, queue.QueueName);
        }
    }
}
