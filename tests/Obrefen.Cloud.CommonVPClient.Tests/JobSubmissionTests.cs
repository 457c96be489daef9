using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CloudPrintServices;
using Obrefen.Cloud.CommonVPClient.Task;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using Xunit;

namespace Obrefen.Cloud.CommonVPClient.Tests
{
    /// <summary>
    /// A job folder as the print driver leaves it, submitted by the client's job print task to the
    /// stand-in cloud service on 127.0.0.1.
    /// </summary>
    public class JobSubmissionTests : IDisposable
    {
        private const string Content = "%!PS-Adobe-3.0\n%%Pages: 1\n%%Page: 1 1\n72 720 moveto (quarterly report) show showpage\n%%EOF\n";

        private readonly string _root = Path.Combine(Path.GetTempPath(), "vpclient-" + Guid.NewGuid().ToString("N"));
        private readonly Guid _deviceId = Guid.NewGuid();
        private readonly CloudPrintServiceHost _service;
        private readonly string _token;

        public JobSubmissionTests()
        {
            Directory.CreateDirectory(_root);
            // The client keeps its user settings under the user's folders: keep them in the test's.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(_root, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(_root, "data"));
            // An installed client has its machine code seed cached; deriving it needs WMI, which
            // only Windows has.
            string clientFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Obrefen\XMPC\VirtualPrint");
            Directory.CreateDirectory(clientFolder);
            File.WriteAllText(Path.Combine(clientFolder, "ClientCode.info"), "{\"SerialNumber\":\"7A3F-19C2-00155D010203\"}");

            _service = new CloudPrintServiceHost(FreePort());
            _service.AddDevice(_deviceId, "Floor 2", "127.0.0.3");
            _token = _service.IssueToken("ana@example.com", Guid.NewGuid(), TimeSpan.FromHours(1));
            _service.Start();
        }

        public void Dispose()
        {
            _service.Dispose();
            Directory.Delete(_root, true);
        }

        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The client runs in its own application domain whose configuration file points its
        /// CloudPrintServicesURI setting at this test's stand-in service.
        /// </summary>
        private ClientDomain StartClient(string serviceUrl)
        {
            XDocument config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            config.Root.Element("appSettings").Elements("add")
                .Single(e => (string)e.Attribute("key") == "CloudPrintServicesURI")
                .SetAttributeValue("value", serviceUrl);
            string configFile = Path.Combine(_root, "client.config");
            config.Save(configFile);
            var setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile
            };
            AppDomain domain = AppDomain.CreateDomain("client-" + Guid.NewGuid().ToString("N"), null, setup);
            var client = (ClientRunner)domain.CreateInstanceAndUnwrap(typeof(ClientRunner).Assembly.FullName, typeof(ClientRunner).FullName);
            return new ClientDomain(domain, client);
        }

        private string WriteJobFolder(string readyStatus = "Success")
        {
            string folder = Path.Combine(_root, "jobs", "{" + Guid.NewGuid() + "}");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "JobSpec.xml"),
                "<JobSpec><PortName>VP-" + _deviceId + "</PortName><QueueName>Cloud Print</QueueName>" +
                "<DocumentName>report.ps</DocumentName><Owner>ana</Owner><DomainName>WORK</DomainName>" +
                "<Size>" + Content.Length + "</Size><SubmittedDateTime>2026-12-13T09:00:00</SubmittedDateTime></JobSpec>");
            File.WriteAllText(Path.Combine(folder, "XCPT.ready"), "<JobReady><Status>" + readyStatus + "</Status></JobReady>");
            File.WriteAllText(Path.Combine(folder, "JobContent.out"), Content);
            return folder;
        }

        [Fact]
        public void AReadyJob_IsUploadedToTheService_AndTheUserIsToldItWasSubmitted()
        {
            string folder = WriteJobFolder();

            Notification notification;
            using (ClientDomain client = StartClient(_service.BaseUrl))
            {
                notification = client.Runner.SubmitJob(folder, _token, _service.BaseUrl);
            }

            Assert.True(notification.Succeed, notification.StatusMessage);
            Assert.Contains("report.ps", notification.StatusMessage);
            SubmittedJob received = Assert.Single(_service.Jobs);
            Assert.Equal("ana@example.com", received.Owner);
            Assert.Equal("report.ps", received.FileName);
            Assert.Contains(_deviceId.ToString(), received.Specification);
            using (var unzip = new GZipStream(new MemoryStream(received.Content), CompressionMode.Decompress))
            using (var reader = new StreamReader(unzip, Encoding.ASCII))
            {
                Assert.Equal(Content, reader.ReadToEnd());
            }
            Assert.False(Directory.Exists(folder));
        }

        [Fact]
        public void AJobWithARejectedToken_AsksTheUserToSignInAgain_AndStaysQueued()
        {
            string folder = WriteJobFolder();
            string expired = _service.IssueToken("ana@example.com", Guid.NewGuid(), TimeSpan.FromSeconds(-5));

            Notification notification;
            using (ClientDomain client = StartClient(_service.BaseUrl))
            {
                notification = client.Runner.SubmitJob(folder, expired, _service.BaseUrl);
            }

            Assert.False(notification.Succeed);
            Assert.True(notification.IsAuthenticationError, notification.StatusMessage);
            Assert.Empty(_service.Jobs);
            Assert.True(File.Exists(Path.Combine(folder, "JobContent.out")));
        }

        [Fact]
        public void AReleasedJobThatPrinted_IsReportedBackToTheService()
        {
            using (ClientDomain client = StartClient(_service.BaseUrl))
            {
                Assert.True(client.Runner.SubmitJob(WriteJobFolder(), _token, _service.BaseUrl).Succeed);
            }
            SubmittedJob job = Assert.Single(_service.Jobs);

            JobReleaseTask.NotifyPrintCompleted(
                new JobReleaseContext { CloudServiceUrl = _service.BaseUrl, Token = _token, JobSessionId = job.JobSessionId.ToString(), JobPartId = job.JobPartId.ToString() },
                new PrintCompletedResult { JobSessionId = job.JobSessionId, JobPartId = job.JobPartId, Error = PrintDirectError.OK, NotifiedDateTime = DateTime.UtcNow, PrintMode = DevicePrintMode.Raw });

            Assert.Equal("OK", Assert.Single(_service.Jobs).PrintResult);
        }

        [Theory]
        [InlineData("Success", false, true)]
        [InlineData("SUCCESS", false, true)]
        [InlineData("Failed", false, false)]
        [InlineData("Success", true, false)]
        public void OnlyAJobTheDriverMarkedReady_IsSubmitted(string status, bool locked, bool ready)
        {
            string folder = WriteJobFolder(status);
            if (locked)
            {
                File.WriteAllText(Path.Combine(folder, "ready.lck"), string.Empty);
            }

            var job = new ConvertedJob(folder);
            job.Load();

            Assert.Equal(ready, job.IsJobReadyForSubmission());
        }
    }

    /// <summary>
    /// The client's helpers for tasks, sign-in and tools it starts, on plain input.
    /// </summary>
    public class ClientHelperTests
    {
        private class FailingInstallTask : PrinterInstallTaskBase
        {
            public FailingInstallTask() : base(null)
            {
            }

            protected override void DoWork(object sender, System.ComponentModel.DoWorkEventArgs evt)
            {
                throw new IOException("The driver package could not be read.");
            }
        }

        [Fact]
        public void AnInstallTaskWhoseWorkFails_CompletesAsFailed()
        {
            var task = new FailingInstallTask();
            TaskEventArgs args = null;
            var completed = new ManualResetEventSlim();
            task.CompletedEvent += (sender, e) => { args = e; completed.Set(); };
            System.Threading.Tasks.Task.Run(() => task.Start("token"));

            Assert.True(completed.Wait(TimeSpan.FromSeconds(30)), "The install task never completed.");
            Assert.False(args.Succeed);
            Assert.Equal("The driver package could not be read.", args.StatusMessage);
            Assert.Equal(VirtualPrintTaskState.Completed, task.GetState());
        }

        [Fact]
        public void AToolThatWritesMuchToStandardError_StillGivesItsOutput()
        {
            var run = System.Threading.Tasks.Task.Run(() => Business.IPPLoopbackExemptManager.ExecuteCommand("sh", "-c \"head -c 200000 /dev/zero >&2; echo done\""));

            Assert.True(run.Wait(TimeSpan.FromSeconds(30)), "The command never returned.");
            Assert.Equal("done", run.Result.Trim());
        }

        [Fact]
        public void AnOAuthAnswerWithNeitherProvidersSettings_GivesNoSignInParameters()
        {
            var parameters = Authentication.GenesisAadHelper.GetUiParams(new Capi.AuthenticationResponse()).GetAwaiter().GetResult();

            Assert.Empty(parameters);
        }

        [Fact]
        public void AnUpdatedDriverRequest_PostsTheInstallMetadata()
        {
            int port = JobSubmissionTests.FreePort();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                var received = System.Threading.Tasks.Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    context.Response.Close();
                    return body;
                });

                var request = new Capi.GetUpdatedDriverRequest(new Capi.DeviceInstallMetaData { PortMonitorFileName = "vpmon.dll" });
                request.GetRequest("http://127.0.0.1:" + port).GetResponse().Close();

                Assert.True(received.Wait(TimeSpan.FromSeconds(30)), "The request never arrived.");
                Assert.Contains("\"PortMonitorFileName\":\"vpmon.dll\"", received.Result);
            }
        }

        [Fact]
        public void SigningOutOfAzureAd_DeletesTheOldTokenCache_ThatThisRunNeverRead()
        {
            string root = Path.Combine(Path.GetTempPath(), "vpclient-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
            string cacheFile = MsalTokenCacheHelper.AdalCacheFilePath;
            Directory.CreateDirectory(Path.GetDirectoryName(cacheFile));
            File.WriteAllText(cacheFile, "signed in");
            var context = new WindowsOnlyCallsContext();
            try
            {
                SynchronizationContext.SetSynchronizationContext(context);
                new Authentication.ActiveDirectoryHelper(new Capi.AzureActiveDirectoryResponse { ClientId = Guid.NewGuid().ToString(), RedirectUri = "http://localhost/" }).SignOut();

                Assert.True(context.Done.Wait(TimeSpan.FromSeconds(30)), "The sign-out never finished.");
                Assert.False(File.Exists(cacheFile));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(null);
                File.Delete(cacheFile);
                if (Directory.Exists(root)) Directory.Delete(root, true);
            }
        }
    }

    /// <summary>
    /// Runs an async void sign-out to its end; its last step clears the browser session through
    /// wininet.dll, which only Windows has.
    /// </summary>
    public class WindowsOnlyCallsContext : SynchronizationContext
    {
        public readonly ManualResetEventSlim Done = new ManualResetEventSlim();

        public override void OperationCompleted() => Done.Set();

        public override void Post(SendOrPostCallback d, object state)
        {
            try { d(state); }
            catch (DllNotFoundException) { }
        }
    }

    /// <summary>
    /// What the client told the user about a job.
    /// </summary>
    [Serializable]
    public class Notification
    {
        public bool Succeed;
        public bool IsAuthenticationError;
        public string StatusMessage;
    }

    /// <summary>
    /// Runs the client's job print task inside the client's application domain.
    /// </summary>
    public class ClientRunner : MarshalByRefObject
    {
        public Notification SubmitJob(string jobFolder, string token, string serviceUrl)
        {
            var job = new ConvertedJob(jobFolder);
            job.Load();
            if (!job.IsJobReadyForSubmission())
            {
                return null;
            }

            var parameter = new JobSubmitterParameter(job) { AuthenticationToken = token, CapiUrl = serviceUrl };
            var task = new JobPrintTask(null, new JobPollerParameter { CloudWebServiceUrl = serviceUrl }, parameter);
            TaskEventArgs args = null;
            var completed = new ManualResetEventSlim();
            task.CompletedEvent += (sender, e) => { args = e; completed.Set(); };
            task.Start(token);
            if (!completed.Wait(TimeSpan.FromSeconds(60)))
            {
                throw new TimeoutException("The job print task did not complete.");
            }

            return args == null ? null : new Notification { Succeed = args.Succeed, IsAuthenticationError = args.IsAuthenticationError, StatusMessage = args.StatusMessage };
        }
    }

    public sealed class ClientDomain : IDisposable
    {
        private readonly AppDomain _domain;

        public ClientDomain(AppDomain domain, ClientRunner runner)
        {
            _domain = domain;
            Runner = runner;
        }

        public ClientRunner Runner { get; }

        public void Dispose()
        {
            AppDomain.Unload(_domain);
        }
    }
}
