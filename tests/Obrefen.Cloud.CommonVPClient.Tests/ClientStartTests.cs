using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using CloudPrintServices;
using Xunit;

namespace Obrefen.Cloud.CommonVPClient.Tests
{
    /// <summary>
    /// The client program (Obrefen.Cloud.JobSubmission.exe) started as the README starts it,
    /// from a copy of its folder whose config points it at this test's stand-in service; its user
    /// folders are the test's.
    /// </summary>
    public class ClientStartTests : IDisposable
    {
        private const string PostScript = "%!PS-Adobe-3.0\n%%Pages: 2\n%%Page: 1 1\n72 720 moveto (one) show showpage\n%%Page: 2 2\n1 0 0 setrgbcolor 72 720 moveto (two) show showpage\n%%EOF\n";
        private const string Pdf3Pages = "%PDF-1.4\n1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n" +
            "2 0 obj << /Type /Pages /Kids [3 0 R 4 0 R 5 0 R] /Count 3 /MediaBox [0 0 595 842] >> endobj\n" +
            "3 0 obj << /Type /Page /Parent 2 0 R >> endobj\n4 0 obj << /Type /Page /Parent 2 0 R >> endobj\n" +
            "5 0 obj << /Type /Page /Parent 2 0 R >> endobj\ntrailer << /Root 1 0 R >>\n%%EOF\n";

        private readonly string _root = Path.Combine(Path.GetTempPath(), "vpstart-" + Guid.NewGuid().ToString("N"));
        private readonly Guid _deviceId = Guid.NewGuid();
        private readonly string _jobs;

        public ClientStartTests()
        {
            _jobs = Path.Combine(_root, "data", "Obrefen", "XMPC", "VirtualPrint", "Jobs");
            Directory.CreateDirectory(_jobs);
            CacheClientCode(_root);
        }

        /// <summary>
        /// An installed client has its machine code seed cached in its user settings (here under
        /// <paramref name="root"/>); deriving it needs WMI, which only Windows has.
        /// </summary>
        internal static void CacheClientCode(string root)
        {
            string settings = Path.Combine(root, "config", "Obrefen", "XMPC", "VirtualPrint");
            Directory.CreateDirectory(settings);
            File.WriteAllText(Path.Combine(settings, "ClientCode.info"), "{\"SerialNumber\":\"7A3F-19C2-00155D010203\"}");
        }

        public void Dispose()
        {
            Directory.Delete(_root, true);
        }

        private string DropJob(string documentName, string content)
        {
            string folder = Path.Combine(_jobs, "{" + Guid.NewGuid() + "}");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "JobSpec.xml"),
                "<JobSpec><PortName>VP-" + _deviceId + "</PortName><QueueName>Cloud Print</QueueName>" +
                "<DocumentName>" + documentName + "</DocumentName><Owner>ana</Owner><DomainName>WORK</DomainName>" +
                "<Size>" + content.Length + "</Size><SubmittedDateTime>2026-12-13T09:00:00</SubmittedDateTime></JobSpec>");
            File.WriteAllText(Path.Combine(folder, "XCPT.ready"), "<JobReady><Status>Success</Status></JobReady>");
            File.WriteAllText(Path.Combine(folder, "JobContent.out"), content);
            return folder;
        }

        /// <summary>
        /// Copies a program's build folder (relative to the tree's root) to <paramref name="target"/>
        /// and returns its config, to be changed and saved before the start.
        /// </summary>
        internal static XDocument CopyBuild(string project, string target, string exe)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "Obrefen.Cloud.JobSubmission")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }
            string built = Path.Combine(folder, project, "bin", "Debug", "net48");
            foreach (string file in Directory.GetFiles(built, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(target, file.Substring(built.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy, true);
            }
            return XDocument.Load(Path.Combine(target, exe + ".config"));
        }

        private (string console, string log) RunClient(string serviceUrl, string token, Func<string, bool> done)
        {
            return RunClient(_root, serviceUrl, token, (console, log) => done(console));
        }

        /// <summary>
        /// Runs the client from a copy of its folder under <paramref name="root"/>, with its user
        /// folders and Mono's registry there, until <paramref name="done"/> holds for its console
        /// output and its log, then stops it with Enter; returns what it printed and what it logged.
        /// </summary>
        internal static (string console, string log) RunClient(string root, string serviceUrl, string token, Func<string, string, bool> done, Action<XDocument> configure = null)
        {
            string client = CopyClient(root, serviceUrl, configure);
            string logFile = Path.Combine(root, "Obrefen.Cloud.JobSubmission.log");

            var console = new StringBuilder();
            using (Process process = Start(root, "mono", "\"" + Path.Combine(client, "Obrefen.Cloud.JobSubmission.exe") + "\" \"" + token + "\"", line => { lock (console) console.AppendLine(line); }))
            {
                try
                {
                    DateTime until = DateTime.UtcNow.AddSeconds(150);
                    while (DateTime.UtcNow < until && !process.HasExited)
                    {
                        lock (console)
                        {
                            if (done(console.ToString(), ReadShared(logFile))) break;
                        }
                        Thread.Sleep(500);
                    }
                    process.StandardInput.WriteLine();
                    Assert.True(process.WaitForExit(30000), "The client did not stop on Enter.");
                }
                finally
                {
                    if (!process.HasExited) process.Kill();
                }
            }
            return (console.ToString(), ReadShared(logFile));
        }

        /// <summary>
        /// Copies the client's build folder to <paramref name="root"/>/client with its config
        /// pointed at the service, the job poll every second, then changed by
        /// <paramref name="configure"/>; returns the folder.
        /// </summary>
        private static string CopyClient(string root, string serviceUrl, Action<XDocument> configure = null)
        {
            string client = Path.Combine(root, "client");
            XDocument config = CopyBuild("Obrefen.Cloud.JobSubmission", client, "Obrefen.Cloud.JobSubmission.exe");
            Dictionary<string, XElement> settings = config.Root.Element("appSettings").Elements("add").ToDictionary(e => (string)e.Attribute("key"));
            settings["CloudPrintServicesURI"].SetAttributeValue("value", serviceUrl);
            settings["JobPollTaskInterval"].SetAttributeValue("value", "1");
            configure?.Invoke(config);
            config.Save(Path.Combine(client, "Obrefen.Cloud.JobSubmission.exe.config"));
            return client;
        }

        /// <summary>
        /// The variables that point a program at its user folders and Mono's registry under
        /// <paramref name="root"/>.
        /// </summary>
        private static Dictionary<string, string> UserFolders(string root)
        {
            return new Dictionary<string, string>
            {
                ["XDG_CONFIG_HOME"] = Path.Combine(root, "config"),
                ["XDG_DATA_HOME"] = Path.Combine(root, "data"),
                ["MONO_REGISTRY_PATH"] = Path.Combine(root, "registry")
            };
        }

        /// <summary>
        /// A token the client can read that the test's service did not issue (as one kept from
        /// before a stand-in restarted).
        /// </summary>
        private static string ForeignToken()
        {
            using (var other = new CloudPrintServiceHost(JobSubmissionTests.FreePort()))
            {
                return other.IssueToken("ana@example.com", Guid.NewGuid(), TimeSpan.FromHours(1));
            }
        }

        /// <summary>
        /// Starts a program (mono, or Mono's C# shell) in <paramref name="root"/>, with its user
        /// folders and Mono's registry there; each line it prints goes to <paramref name="output"/>.
        /// </summary>
        internal static Process Start(string root, string command, string arguments, Action<string> output)
        {
            var info = new ProcessStartInfo(command, arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = root
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            foreach (var folder in UserFolders(root)) info.EnvironmentVariables[folder.Key] = folder.Value;
            Process process = Process.Start(info);
            process.OutputDataReceived += (sender, e) => output?.Invoke(e.Data);
            process.BeginOutputReadLine();
            return process;
        }

        /// <summary>
        /// A file another process may still be writing; empty while it is not there.
        /// </summary>
        internal static string ReadShared(string path)
        {
            if (!File.Exists(path)) return string.Empty;
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        private static int Count(string text, string what)
        {
            return text.Split(new[] { what }, StringSplitOptions.None).Length - 1;
        }

        [Fact]
        public void TwoJobsDroppedInItsJobFolder_AreSubmittedWithTheirPageCounts_AndLogged()
        {
            DropJob("report.ps", PostScript);
            DropJob("slides.pdf", Pdf3Pages);
            using (var service = new CloudPrintServiceHost(JobSubmissionTests.FreePort()))
            {
                service.AddDevice(_deviceId, "Floor 2", "127.0.0.3");
                string token = service.IssueToken("ana@example.com", Guid.NewGuid(), TimeSpan.FromHours(1));
                service.Start();

                var (console, log) = RunClient(service.BaseUrl, token, text => Count(text, "was submitted") == 2);

                Assert.Contains("report.ps was submitted", console);
                Assert.Contains("slides.pdf was submitted", console);
                SubmittedJob report = service.Jobs.Single(j => j.FileName == "report.ps");
                Assert.Contains("\"ColorPageCount\":1", report.Specification);
                Assert.Contains("\"MonoPageCount\":1", report.Specification);
                SubmittedJob slides = service.Jobs.Single(j => j.FileName == "slides.pdf");
                Assert.Contains("\"MonoPageCount\":3", slides.Specification);
                Assert.Empty(Directory.GetDirectories(_jobs));
                Assert.Contains("Creating job print task for document", log);
                Assert.Contains("report.ps was submitted", log);
                Assert.Contains("slides.pdf was submitted", log);
            }
        }

        [Fact]
        public void WithTheServiceDown_EachJobIsReported_AndKept()
        {
            string report = DropJob("report.ps", PostScript);
            string slides = DropJob("slides.pdf", Pdf3Pages);

            // A token the client can read, so it is not asked to sign in again.
            var (console, log) = RunClient("http://127.0.0.1:" + JobSubmissionTests.FreePort() + "/", ForeignToken(), text => Count(text, "not available") >= 2);

            Assert.True(Count(console, "The connection to the cloud service is not available.") >= 2, console);
            Assert.Contains("The connection to the cloud service is not available.", log);
            Assert.True(File.Exists(Path.Combine(report, "JobContent.out")));
            Assert.True(File.Exists(Path.Combine(slides, "JobContent.out")));
        }

        [Fact]
        public void WithTheServiceDown_TheJobIsKeptForTheOfflineDialog_AndSubmittedOnceItsLockIsOld()
        {
            int port = JobSubmissionTests.FreePort();
            string token;
            using (var service = new CloudPrintServiceHost(port))
            {
                service.AddDevice(_deviceId, "Floor 2", "127.0.0.3");
                token = service.IssueToken("ana@example.com", Guid.NewGuid(), TimeSpan.FromHours(1));
                service.Start();
                // The user device sync keeps the user's devices, which the offline dialog offers.
                RunClient(_root, service.BaseUrl, token, (console, log) => log.Contains("task_CompletedEvent Task [UserSyncTask"));
            }

            string report = DropJob("report.ps", PostScript);
            var (offline, offlineLog) = RunClient("http://127.0.0.1:" + port + "/", token, text => text.Contains("report.ps could not be submitted"));

            // Under Mono the dialog's OfflineForm does not load (WPF's ElementHost); Mono's Windows
            // Forms context hands the error back wrapped.
            Assert.Contains("report.ps could not be submitted: Exception has been thrown by the target of an invocation.", offline);
            Assert.Contains("JobPrintTask failed: System.Reflection.TargetInvocationException: Exception has been thrown by the target of an invocation. ---> System.TypeLoadException: Could not load type of field 'Obrefen.Cloud.JobSubmission.Notification.OfflineForm:elementHost1'", offlineLog);
            Assert.DoesNotContain("JobPrintTask failed: System.NullReferenceException", offlineLog);
            Assert.True(File.Exists(Path.Combine(report, "offline.lck")));
            Assert.Contains(_deviceId.ToString(), File.ReadAllText(Path.Combine(report, "DPDevices.json")));

            File.SetLastWriteTimeUtc(Path.Combine(report, "offline.lck"), DateTime.UtcNow.AddMinutes(-11));
            using (var service = new CloudPrintServiceHost(port))
            {
                service.AddDevice(_deviceId, "Floor 2", "127.0.0.3");
                service.Start();
                var (console, log) = RunClient(service.BaseUrl, service.IssueToken("ana@example.com", Guid.NewGuid(), TimeSpan.FromHours(1)), text => text.Contains("report.ps was submitted"));

                Assert.Equal("report.ps", service.Jobs.Single().FileName);
                Assert.Contains("Resolving unprocessed offline folder", log);
                Assert.Contains("Offline sync action Upload for report.ps.", log);
                Assert.False(Directory.Exists(report));
            }
        }

        /// <summary>
        /// The client's start run in an application domain of this process, from a copy of its
        /// folder with its config, its user folders under the test's root; the test drives the
        /// sign-in form that the dispatcher opens there.
        /// </summary>
        public class SignInClient : MarshalByRefObject
        {
            private readonly ManualResetEventSlim _enter = new ManualResetEventSlim();
            private Thread _main;

            public void Start(string exe, string token)
            {
                Console.SetIn(new EnterReader(_enter));
                _main = new Thread(() => AppDomain.CurrentDomain.ExecuteAssembly(exe, new[] { token }));
                _main.Start();
            }

            /// <summary>
            /// Types the text into the open sign-in form's field and presses Continue; false while
            /// no open form shows that field.
            /// </summary>
            public bool Continue(string field, string text)
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "AuthenticationForm");
                return form != null && (bool)form.Invoke((Func<bool>)(() =>
                {
                    Control box = form.Controls.Find("txt" + field, true).FirstOrDefault(c => c.Visible);
                    var submit = (Button)form.Controls.Find("btnSubmit", true)[0];
                    if (box == null || !submit.Enabled) return false;
                    box.Text = text;
                    submit.PerformClick();
                    return true;
                }));
            }

            /// <summary>
            /// The error the open sign-in form shows, or null.
            /// </summary>
            public string Fault()
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Name == "AuthenticationForm");
                return form == null ? null : (string)form.Invoke((Func<string>)(() =>
                {
                    Control fault = form.Controls.Find("faultlabel", true)[0];
                    return fault.Visible ? fault.Text : null;
                }));
            }

            /// <summary>
            /// Presses Enter; true when the start has returned.
            /// </summary>
            public bool Stop()
            {
                _enter.Set();
                return _main.Join(30000);
            }

            private class EnterReader : System.IO.TextReader
            {
                private readonly ManualResetEventSlim _enter;

                public EnterReader(ManualResetEventSlim enter) => _enter = enter;

                public override string ReadLine()
                {
                    _enter.Wait();
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Starts the client against the service with a token the service refuses, one job in its
        /// folder, and runs <paramref name="signIn"/> with it; then presses Enter.
        /// </summary>
        private void SignIn(CloudPrintServiceHost service, Action<SignInClient> signIn)
        {
            DropJob("report.ps", PostScript);
            string client = CopyClient(_root, service.BaseUrl);
            Dictionary<string, string> folders = UserFolders(_root);
            var before = folders.Keys.ToDictionary(k => k, Environment.GetEnvironmentVariable);
            string directory = Environment.CurrentDirectory;
            try
            {
                foreach (var folder in folders) Environment.SetEnvironmentVariable(folder.Key, folder.Value);
                Environment.CurrentDirectory = _root;
                AppDomain domain = AppDomain.CreateDomain("client", null, new AppDomainSetup { ApplicationBase = client, ConfigurationFile = Path.Combine(client, "Obrefen.Cloud.JobSubmission.exe.config") });
                var driver = (SignInClient)domain.CreateInstanceFromAndUnwrap(typeof(SignInClient).Assembly.Location, typeof(SignInClient).FullName);
                driver.Start(Path.Combine(client, "Obrefen.Cloud.JobSubmission.exe"), ForeignToken());
                try
                {
                    signIn(driver);
                }
                finally
                {
                    Assert.True(driver.Stop(), "The client did not stop on Enter.");
                }
            }
            finally
            {
                foreach (var variable in before) Environment.SetEnvironmentVariable(variable.Key, variable.Value);
                Environment.CurrentDirectory = directory;
            }
        }

        private static void WaitFor(Func<bool> done, string what)
        {
            DateTime until = DateTime.UtcNow.AddSeconds(120);
            while (!done())
            {
                Assert.True(DateTime.UtcNow < until, "Waited in vain for " + what + ".");
                Thread.Sleep(500);
            }
        }

        [Fact]
        public void WithATokenTheServiceRefuses_TheSignInFormOpens_AndTheJobIsSubmittedWithTheNewToken()
        {
            using (var service = new CloudPrintServiceHost(JobSubmissionTests.FreePort()))
            {
                service.AddDevice(_deviceId, "Floor 2", "127.0.0.3");
                service.IssueToken("ana@example.com", Guid.NewGuid(), TimeSpan.FromHours(1));
                service.SetPassword("ana@example.com", "s3cret");
                service.Start();
                string kept = null;

                SignIn(service, client =>
                {
                    WaitFor(() => client.Continue("email", "ana@example.com"), "the sign-in form's email field");
                    WaitFor(() => client.Continue("password", "s3cret"), "its password field");
                    WaitFor(() => service.Jobs.Count == 1, "the job");
                    kept = LocalUser.GetUserSettings().AuthenticationToken;
                });

                Assert.Equal("report.ps", service.Jobs.Single().FileName);
                Assert.Equal("ana@example.com", service.Jobs.Single().Owner);
                using (var web = new WebClient())
                {
                    web.Headers["TalriraAuth"] = kept;
                    Assert.Contains("IsEnabled", web.DownloadString(service.BaseUrl + "account/ContentClassificationSettings"));
                }
            }
        }

        [Fact]
        public void WithAWrongPassword_TheSignInFormShowsTheServicesError_AndStaysOpen()
        {
            using (var service = new CloudPrintServiceHost(JobSubmissionTests.FreePort()))
            {
                service.AddDevice(_deviceId, "Floor 2", "127.0.0.3");
                service.IssueToken("ana@example.com", Guid.NewGuid(), TimeSpan.FromHours(1));
                service.SetPassword("ana@example.com", "s3cret");
                service.Start();

                SignIn(service, client =>
                {
                    WaitFor(() => client.Continue("email", "ana@example.com"), "the sign-in form's email field");
                    WaitFor(() => client.Continue("password", "wrong"), "its password field");
                    WaitFor(() => client.Fault() != null, "the form's error");
                    Assert.Equal("The email address or password is not correct.", client.Fault());
                    Thread.Sleep(3000);
                    Assert.Equal("The email address or password is not correct.", client.Fault());
                });

                Assert.Empty(service.Jobs);
            }
        }
    }
}
