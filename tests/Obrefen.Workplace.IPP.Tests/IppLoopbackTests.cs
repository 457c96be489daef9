using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using Obrefen.MobilePrint.IPPLib;
using Obrefen.MobilePrint.IPPLib.IPP;
using Obrefen.Workplace.IPP;
using Obrefen.Workplace.IPP.CoreIPP;
using Obrefen.Workplace.IPP.Interfaces;
using Xunit;

namespace Obrefen.Workplace.IPP.Tests
{
    /// <summary>
    /// One IPP print queue served by IPPManager on 127.0.0.1 at a free port, for all tests here.
    /// </summary>
    public class IppServerFixture : IDisposable
    {
        public int Port { get; }
        public string JobsFolder { get; }
        public PrinterInfo Printer { get; }
        public IIPPConfiguration Configuration { get; }
        public StringBuilder Log { get; } = new StringBuilder();

        private readonly IPPManager _manager;

        private class TestLogger : IIPPLogger
        {
            private readonly StringBuilder _log;
            public TestLogger(StringBuilder log) { _log = log; }
            public void LogInfo(string messageFormat, params object[] args)
            {
                lock (_log) { _log.AppendLine(args.Length == 0 ? messageFormat : string.Format(messageFormat, args)); }
            }
        }

        /// <summary>
        /// The host's document processor: keeps the print settings handed over for each job.
        /// </summary>
        public class TestDocumentProcessor : IDocumentProcessor
        {
            public readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> ParsedData = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
            public void JobParser(string parsedData, string folderPath) { ParsedData[folderPath] = parsedData; }
        }

        public TestDocumentProcessor DocumentProcessor { get; } = new TestDocumentProcessor();

        public IppServerFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            JobsFolder = Path.Combine(Path.GetTempPath(), "ipp-tests-" + Guid.NewGuid().ToString("N"));
            Configuration = new DefaultIPPConfiguration(new Uri("http://127.0.0.1:" + Port + "/"), JobsFolder,
                Guid.NewGuid().ToString(), "Test Queue", "test", "lab", "Obrefen", "Model 1");

            _manager = IPPManager.GetInstance(new TestLogger(Log), DocumentProcessor);
            Printer = _manager.Configure(Configuration, "127.0.0.1", "localdomain", "127.0.0.1");
            _manager.StartIPP("127.0.0.1", "localdomain", Printer, Configuration);
        }

        public void Dispose()
        {
            _manager.StopIPP(Printer.Identity.UUID.ToString());
            if (Directory.Exists(JobsFolder)) Directory.Delete(JobsFolder, true);
        }
    }

    public class IppLoopbackTests : IClassFixture<IppServerFixture>
    {
        private readonly IppServerFixture _server;

        public IppLoopbackTests(IppServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public void GetPrinterAttributes_FromTheClientLibrary_IsAnsweredByTheQueue()
        {
            var log = new StringBuilder();

            GetIPPStatus.GetStatus("127.0.0.1", _server.Port, log);

            string text = log.ToString();
            Assert.Contains("printer-state=[idle]", text);
            Assert.Contains("printer-make-and-model=[Model 1]", text);
        }

        [Fact]
        public void PrintJob_FromTheClientLibrary_IsStoredInTheJobFolder()
        {
            byte[] document = Encoding.ASCII.GetBytes("%PDF-1.4\n% test document\n%%EOF\n");
            byte[] ticket;
            using (var ms = new MemoryStream())
            using (var bw = new BinaryWriter(ms))
            {
                bw.Write(new byte[] { 1, 1, 0, 2, 0, 0, 0, 7 });
                new OperationAttributes("ipp://printer.invalid/ipp", "someone", "Report.pdf", "application/pdf").Write(bw);
                bw.Write((byte)3);
                ticket = ms.ToArray();
            }
            var info = new StringBuilder();
            var errors = new StringBuilder();

            bool printed = new IPPBuilder("127.0.0.1", info, errors, _server.Port).ippPrint("alice", "Report.pdf", 5000, document, ticket);

            Assert.True(printed, info.ToString() + errors);
            string jobFolder = Directory.GetDirectories(_server.JobsFolder)
                .Single(d => File.Exists(Path.Combine(d, "JobSpec.xml")) && (string)XElement.Load(Path.Combine(d, "JobSpec.xml")).Element("Owner") == "alice");
            Assert.Equal(document, File.ReadAllBytes(Path.Combine(jobFolder, "JobContent.out")));
            var spec = XElement.Load(Path.Combine(jobFolder, "JobSpec.xml"));
            Assert.Equal("Report.pdf", (string)spec.Element("DocumentName"));
            Assert.Equal(document.Length.ToString(), (string)spec.Element("Size"));
            Assert.True(File.Exists(Path.Combine(jobFolder, "jobattributes.bin")));
            Assert.True(_server.DocumentProcessor.ParsedData.ContainsKey(jobFolder));
        }
    
        private byte[] Post(byte[] request, int timeoutSeconds = 100)
        {
            using (var client = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(timeoutSeconds) })
            {
                var content = new System.Net.Http.ByteArrayContent(request);
                content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/ipp");
                var response = client.PostAsync("http://127.0.0.1:" + _server.Port + "/ipp/print", content).Result;
                return response.Content.ReadAsByteArrayAsync().Result;
            }
        }

        private static byte[] Request(short operation, string documentFormat, byte groupTag)
        {
            var message = new IppMessage { VersionMajor = 1, VersionMinor = 1, OperationId = operation, RequestId = 42, Data = Encoding.ASCII.GetBytes("data") };
            message.Groups.Add(new IppAttributeGroup((IppGroupTag)groupTag));
            IppRequestParser.SetStringAttribute(message, "attributes-charset", "utf-8", IppValueTag.Charset);
            IppRequestParser.SetStringAttribute(message, "attributes-natural-language", "en", IppValueTag.NaturalLanguage);
            IppRequestParser.SetStringAttribute(message, "printer-uri", "ipp://127.0.0.1/ipp/print", IppValueTag.Uri);
            IppRequestParser.SetStringAttribute(message, "requesting-user-name", "carol", IppValueTag.NameWithoutLanguage);
            IppRequestParser.SetStringAttribute(message, "job-name", "memo", IppValueTag.NameWithoutLanguage);
            IppRequestParser.SetStringAttribute(message, "document-format", documentFormat, IppValueTag.MimeMediaType);
            if (groupTag != (byte)IppGroupTag.OperationAttributes)
            {
                message.Groups.Reverse();
            }
            return IppRequestParser.Serialize(message);
        }

        [Theory]
        // A group tag the server does not know is a bad request.
        [InlineData(0x0B, "application/pdf", 0x09, 0, 0x0400)]
        // So is a request that ends inside its attributes.
        [InlineData(0x0B, "application/pdf", 0x01, 30, 0x0400)]
        // A document the queue can't store is refused by its format.
        [InlineData(0x02, "text/plain", 0x01, 0, 0x040A)]
        // The same request for a PDF is accepted.
        [InlineData(0x02, "application/pdf", 0x01, 0, 0x0000)]
        public void Request_IsAnsweredWithTheStatusOfItsValidation(short operation, string documentFormat, byte groupTag, int cutAfter, int expectedStatus)
        {
            byte[] request = Request(operation, documentFormat, groupTag);
            if (cutAfter > 0) Array.Resize(ref request, cutAfter);

            byte[] response = Post(request);

            Assert.Equal(expectedStatus, (short)new Obrefen.MobilePrint.IPPLib.IPP.Message(response).StatusCode.Value);
            Assert.Equal(42, (response[4] << 24) | (response[5] << 16) | (response[6] << 8) | response[7]);
        }

        [Fact]
        public void GetJobAttributes_ForAJobNotInTheHistory_IsAnsweredNotFound()
        {
            var message = new IppMessage { VersionMajor = 1, VersionMinor = 1, OperationId = 0x09, RequestId = 43 };
            IppRequestParser.SetStringAttribute(message, "attributes-charset", "utf-8", IppValueTag.Charset);
            IppRequestParser.SetStringAttribute(message, "attributes-natural-language", "en", IppValueTag.NaturalLanguage);
            IppRequestParser.SetStringAttribute(message, "printer-uri", "ipp://127.0.0.1/ipp/print", IppValueTag.Uri);
            IppRequestParser.SetStringAttribute(message, "job-id", "", IppValueTag.Integer);
            message.Groups[0].Attributes.Single(a => a.Name == "job-id").Values[0] = 987654;

            byte[] response = Post(IppRequestParser.Serialize(message), 15);

            // client-error-not-found
            Assert.Equal(0x0406, (short)new Obrefen.MobilePrint.IPPLib.IPP.Message(response).StatusCode.Value);
        }
    }
}
